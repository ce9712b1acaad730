using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Texture2D : Texture
    {
        public Texture2D(int width, int height) { throw new NotImplementedException(); }
        public Color[] GetPixels() { throw new NotImplementedException(); }
    }
}
