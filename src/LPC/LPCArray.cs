using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Logic;
using Logic.LPC;
using Object = UnityEngine.Object;

namespace Logic.LPC
{
    public class LPCArray
    {
        public void Add(LPCValue value) { throw new NotImplementedException(); }
        public int Count { get; }
        public LPCValue this[int index] { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        public IEnumerable<LPCValue> Values { get; }
    }
}
