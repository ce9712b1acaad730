using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Logic;
using Logic.LPC;
using Object = UnityEngine.Object;

public class Operation
{
    public static LPCValue PackArgs(params object[] args) { throw new NotImplementedException(); }
    public class CmdLoginAAA
    {
        public static void Go(string account, string password, string ip, int port, string version, LPCValue extra) { throw new NotImplementedException(); }
    }
    public class CmdLogout
    {
        public static void Go() { throw new NotImplementedException(); }
    }
}
