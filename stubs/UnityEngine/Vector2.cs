using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Vector2
    {
        public Vector2(float x, float y) { throw new NotImplementedException(); }
        public float magnitude { get; }
        public static implicit operator Vector3(Vector2 v) { throw new NotImplementedException(); }
        public static Vector2 operator -(Vector2 a, Vector2 b) { throw new NotImplementedException(); }
        public static Vector2 right { get; }
        public float x;
        public float y;
    }
}
