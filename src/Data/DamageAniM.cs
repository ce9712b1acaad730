using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Logic;
using Logic.LPC;
using Object = UnityEngine.Object;

public class DamageAniM
{
    public static IRow GetAniByHp(int aniId, int hp, int maxHp) { throw new NotImplementedException(); }
    public static int GetAniId(int model, string damageAni) { throw new NotImplementedException(); }
    public static IRow GetDieAniInfo(int model, string key) { throw new NotImplementedException(); }
}
