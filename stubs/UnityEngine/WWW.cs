using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class WWW
    {
        public WWW(string url, WWWForm form) { throw new NotImplementedException(); }
        public WWW(string url) { throw new NotImplementedException(); }
        public string error { get; }
        public string text { get; }
    }
}
