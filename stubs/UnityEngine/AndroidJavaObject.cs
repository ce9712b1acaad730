// Stand-in for UnityEngine.AndroidJavaObject: a Java object over JNI; calls reach the Android-side stand-ins in stubs/Android.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Unlike Unity, which throws AndroidJavaException, a missing method or field throws a plain
    /// Exception here; Call and CallStatic return nothing, and each call is logged in calls before
    /// it runs.
    /// </summary>
    public class AndroidJavaObject
    {
        public static List<string> calls = new List<string>();
        internal Type type;
        internal object target;

        public void Call(string methodName, params object[] args)
        {
            Invoke(target, methodName, args);
        }

        public void CallStatic(string methodName, params object[] args)
        {
            Invoke(null, methodName, args);
        }

        public FieldType GetStatic<FieldType>(string fieldName)
        {
            FieldInfo f = type.GetField(fieldName, BindingFlags.Public | BindingFlags.Static);
            if (f == null)
            {
                throw new Exception("java.lang.NoSuchFieldError: " + fieldName);
            }
            object v = f.GetValue(null);
            if (typeof(FieldType) == typeof(AndroidJavaObject))
            {
                v = new AndroidJavaObject { type = v.GetType(), target = v };
            }
            return (FieldType)v;
        }

        // 每次调用记为 "类名.方法 参数1,参数2"
        void Invoke(object obj, string method, object[] args)
        {
            MethodInfo m = type.GetMethod(method, BindingFlags.Public | (obj == null ? BindingFlags.Static : BindingFlags.Instance));
            if (m == null)
            {
                throw new Exception("java.lang.NoSuchMethodError: " + method);
            }
            calls.Add(type.Name + "." + method + (args.Length > 0 ? " " + string.Join(",", args) : string.Empty));
            try
            {
                m.Invoke(obj, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
    }
}
