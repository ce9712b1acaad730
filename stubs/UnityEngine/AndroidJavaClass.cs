// Stand-in for UnityEngine.AndroidJavaClass: a Java class by name; the stand-in classes live in stubs/Android under their Java names.
using System;

namespace UnityEngine
{
    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className)
        {
            type = typeof(AndroidJavaObject).Assembly.GetType(className);
            if (type == null || type.Namespace == null || !type.Namespace.StartsWith("com."))
            {
                throw new Exception("java.lang.ClassNotFoundException: " + className);
            }
        }
    }
}
