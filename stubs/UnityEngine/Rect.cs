using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Rect
    {
        public Rect(float x, float y, float width, float height) { throw new NotImplementedException(); }
        public float height { get; }
        public float width { get; }
        public float x { get; }
        public float y { get; }
    }
}
