using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Logic;
using Logic.LPC;
using Object = UnityEngine.Object;

namespace Logic.LPC
{
    public class LPCValue
    {
        public LPCArray AsArray { get; }
        public float AsFloat { get; }
        public int AsInt { get; }
        public LPCMapping AsMapping { get; }
        public string AsString { get; }
        public bool IsArray { get; }
        public bool IsMapping { get; }
    }
}
