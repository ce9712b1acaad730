using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Application
    {
        public static void CancelQuit() { throw new NotImplementedException(); }
        public static void ExternalCall(string functionName, params object[] args) { throw new NotImplementedException(); }
        public static void ExternalEval(string script) { throw new NotImplementedException(); }
        public static void OpenURL(string url) { throw new NotImplementedException(); }
        public static void Quit() { throw new NotImplementedException(); }
        public static string streamingAssetsPath { get; }
    }
}
