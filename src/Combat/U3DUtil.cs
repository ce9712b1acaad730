using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Logic;
using Logic.LPC;
using Object = UnityEngine.Object;

public class U3DUtil
{
    public static GameObject FindChild(GameObject parent, string name) { throw new NotImplementedException(); }
    public static bool IsAniEnd(GameObject go, string ani, float startTime) { throw new NotImplementedException(); }
}
