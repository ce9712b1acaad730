using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public static void DestroyImmediate(Object obj) { throw new NotImplementedException(); }
        public static void DontDestroyOnLoad(Object target) { throw new NotImplementedException(); }
        public static Object Instantiate(Object original) { throw new NotImplementedException(); }
        public static implicit operator bool(Object exists) { throw new NotImplementedException(); }
    }
}
