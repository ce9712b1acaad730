using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Logic;
using Logic.LPC;
using Object = UnityEngine.Object;

public class ModelM
{
    public static IRow GetModelInfo(int modelId) { throw new NotImplementedException(); }
    public static void Init() { throw new NotImplementedException(); }
}
