using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Logic;
using Logic.LPC;
using Object = UnityEngine.Object;

namespace Logic.LPC
{
    public class LPCValueFactory
    {
        public static LPCValue Create(int value) { throw new NotImplementedException(); }
        public static LPCValue Create(string value) { throw new NotImplementedException(); }
        public static LPCValue CreateArray() { throw new NotImplementedException(); }
        public static LPCValue CreateMapping() { throw new NotImplementedException(); }
    }
}
