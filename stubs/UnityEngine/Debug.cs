using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Debug
    {
        public static void Log(object message) { throw new NotImplementedException(); }
        public static void LogError(object message) { throw new NotImplementedException(); }
        public static void LogWarning(object message) { throw new NotImplementedException(); }
    }
}
