using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Logic;
using Logic.LPC;
using Object = UnityEngine.Object;

namespace Logic.LPC
{
    public class LPCMapping
    {
        public void Add(string key, LPCValue value) { throw new NotImplementedException(); }
        public bool ContainsKey(string key) { throw new NotImplementedException(); }
        public ICollection<object> Keys { get; }
        public LPCValue this[string key] { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        public LPCValue this[int key] { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
    }
}
