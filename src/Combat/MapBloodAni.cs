using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Logic;
using Logic.LPC;
using Object = UnityEngine.Object;

public class MapBloodAni
{
    public static void PlayCure(string rid, int hp) { throw new NotImplementedException(); }
    public static void PlayDie(string rid) { throw new NotImplementedException(); }
}
