using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Mathf
    {
        public static float Abs(float f) { throw new NotImplementedException(); }
        public static float Max(float a, float b) { throw new NotImplementedException(); }
    }
}
