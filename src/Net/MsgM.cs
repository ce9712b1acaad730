using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Logic;
using Logic.LPC;
using Object = UnityEngine.Object;

public class MsgM
{
    public static bool debug;
    public static void Execute(string msg, LPCValue args) { throw new NotImplementedException(); }
    public static void LoadMessageFile(string name, string[] lines) { throw new NotImplementedException(); }
    public static void Update() { throw new NotImplementedException(); }
}
