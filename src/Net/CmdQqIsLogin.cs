using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Logic;
using Logic.LPC;
using Object = UnityEngine.Object;

namespace Logic.Operation
{
    public class CmdQqIsLogin
    {
        public static void Go() { throw new NotImplementedException(); }
    }
}
