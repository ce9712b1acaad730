using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Logic;
using Logic.LPC;
using Object = UnityEngine.Object;

public class SlowMotionCtr
{
    public static void PlayAndDelayDestruct(float speed, float delay) { throw new NotImplementedException(); }
    public static void SetEnable(bool enable, float speed) { throw new NotImplementedException(); }
}
