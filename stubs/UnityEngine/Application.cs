// Stand-in for UnityEngine.Application: quit with OnApplicationQuit/CancelQuit, and what the OS or web page would be asked (recorded).
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    /// <summary>
    /// Quit only sets a flag that PlayerLoop acts on after the frame's coroutines, and a Quit
    /// during the OnApplicationQuit broadcast is ignored; CancelQuit counts only within that
    /// broadcast, since PlayerLoop clears the flag first.
    /// </summary>
    public sealed class Application
    {
        public static List<string> calls = new List<string>();
        public static bool isQuit { get; internal set; }
        internal static bool quitRequested, quitting, cancelled;

        public static string streamingAssetsPath
        {
            get { return Path.Combine(AppContext.BaseDirectory, "Assets", "StreamingAssets"); }
        }

        // 与 Unity 一样在本帧结束时生效：先向所有脚本发 OnApplicationQuit，其中可 CancelQuit
        public static void Quit()
        {
            if (!quitting)
            {
                quitRequested = true;
            }
        }

        public static void CancelQuit()
        {
            cancelled = true;
        }

        public static void OpenURL(string url)
        {
            Record("OpenURL " + url);
        }

        public static void ExternalCall(string functionName, params object[] args)
        {
            Record("ExternalCall " + functionName + " " + string.Join(",", args));
        }

        public static void ExternalEval(string script)
        {
            Record("ExternalEval " + script);
        }

        static void Record(string call)
        {
            calls.Add(call);
            Console.WriteLine("[Application] " + call);
        }

        // StreamingAssets 下替身用的 key=value 设置文件
        internal static Dictionary<string, string> ReadSettings(string file)
        {
            Dictionary<string, string> d = new Dictionary<string, string>();
            foreach (string line in File.ReadAllLines(Path.Combine(streamingAssetsPath, file)))
            {
                int i = line.IndexOf('=');
                if (i > 0 && !line.StartsWith("#"))
                {
                    d[line.Substring(0, i).Trim()] = line.Substring(i + 1).Trim();
                }
            }
            return d;
        }

        internal static void Reset()
        {
            calls.Clear();
            isQuit = quitRequested = quitting = cancelled = false;
        }
    }
}
