using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Logic;
using Logic.LPC;
using Object = UnityEngine.Object;

public class GrayCtr
{
    public static void StartGray(GameObject go) { throw new NotImplementedException(); }
    public static void StopGray(GameObject go) { throw new NotImplementedException(); }
}
