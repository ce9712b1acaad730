using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Logic;
using Logic.LPC;
using Object = UnityEngine.Object;

public class FlyDamageCtr
{
    public static bool IsEnd(GameObject fo) { throw new NotImplementedException(); }
    public static void Play(GameObject fo, string ani, bool die) { throw new NotImplementedException(); }
}
