using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Font : Object
    {
        public Material material { get; }
        public void RequestCharactersInTexture(string characters) { throw new NotImplementedException(); }
    }
}
