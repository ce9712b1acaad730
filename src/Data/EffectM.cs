using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Logic;
using Logic.LPC;
using Object = UnityEngine.Object;

public class EffectM
{
    public static IRow GetEffect(int effectId) { throw new NotImplementedException(); }
    public static List<IRow> GetEffectInfo(int effectId) { throw new NotImplementedException(); }
    public static void Init() { throw new NotImplementedException(); }
}
