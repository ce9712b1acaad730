using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Material : Object
    {
        public Texture mainTexture { get; }
    }
}
