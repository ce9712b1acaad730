using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Animation : Behaviour
    {
        public void Stop() { throw new NotImplementedException(); }
    }
}
