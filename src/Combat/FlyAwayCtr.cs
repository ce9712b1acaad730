using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Logic;
using Logic.LPC;
using Object = UnityEngine.Object;

public class FlyAwayCtr
{
    public static bool IsEnd(Property ob) { throw new NotImplementedException(); }
    public static void StartFly(Property ob, FlyAwayAniInfo info, bool die) { throw new NotImplementedException(); }
}
