using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Logic;
using Logic.LPC;
using Object = UnityEngine.Object;

public class GameUtil
{
    public static string[] Explode(string str, string sep) { throw new NotImplementedException(); }
    public static int Tick { get; }
}
