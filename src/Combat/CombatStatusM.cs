using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Logic;
using Logic.LPC;
using Object = UnityEngine.Object;

public class CombatStatusM
{
    public static void DieAni(Property ob, string dieAni) { throw new NotImplementedException(); }
    public static bool IsNoAnimation(Property ob) { throw new NotImplementedException(); }
}
