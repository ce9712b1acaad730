// Stand-in for UnityEngine.Debug: the console log (kept in Debug.logs and printed).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Every level is stored in logs; a null message prints as Null.
    /// </summary>
    public sealed class Debug
    {
        public static List<string> logs = new List<string>();

        public static void Log(object message)
        {
            Write("Log", message);
        }

        public static void LogWarning(object message)
        {
            Write("Warning", message);
        }

        public static void LogError(object message)
        {
            Write("Error", message);
        }

        static void Write(string level, object message)
        {
            string s = message == null ? "Null" : message.ToString();
            logs.Add(s);
            Console.WriteLine("[{0}] {1}", level, s);
        }
    }
}
