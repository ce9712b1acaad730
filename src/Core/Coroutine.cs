using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Logic;
using Logic.LPC;
using Object = UnityEngine.Object;

public class Coroutine
{
    public static void DispatchService(IEnumerator routine, GameObject owner = null, Action onFinish = null, string name = "") { throw new NotImplementedException(); }
    public static void Update() { throw new NotImplementedException(); }
}
