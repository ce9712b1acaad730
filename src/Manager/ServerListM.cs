using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Logic;
using Logic.LPC;
using Object = UnityEngine.Object;

public class ServerListM
{
    public static bool ForceUpdate;
    public static void Set(string text) { throw new NotImplementedException(); }
    public static string Ver;
}
