using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Logic;
using Logic.LPC;
using Object = UnityEngine.Object;

public class FlyAwayM
{
    public static bool CheckPlay(Property ob) { throw new NotImplementedException(); }
    public static FlyAwayAniInfo GetAniInfo(string ani) { throw new NotImplementedException(); }
    public static bool IsFlyAwayAni(string ani) { throw new NotImplementedException(); }
}
