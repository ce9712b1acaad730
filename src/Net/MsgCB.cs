using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Logic;
using Logic.LPC;
using Object = UnityEngine.Object;

namespace Client
{
    public class MsgCB
    {
        public static void Init() { throw new NotImplementedException(); }
    }
}
