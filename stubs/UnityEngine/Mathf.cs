// Stand-in for UnityEngine.Mathf.
using System;

namespace UnityEngine
{
    /// <summary>
    /// Only Abs and Max.
    /// </summary>
    public struct Mathf
    {
        public static float Abs(float f)
        {
            return Math.Abs(f);
        }

        public static float Max(float a, float b)
        {
            return Math.Max(a, b);
        }
    }
}
