using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class QualitySettings
    {
        public static string[] names { get; }
        public static void SetQualityLevel(int index) { throw new NotImplementedException(); }
    }
}
