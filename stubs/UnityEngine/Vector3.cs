using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Vector3
    {
        public static float Angle(Vector3 from, Vector3 to) { throw new NotImplementedException(); }
        public static Vector3 operator *(Vector3 a, float d) { throw new NotImplementedException(); }
    }
}
