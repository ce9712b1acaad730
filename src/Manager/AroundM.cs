using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Logic;
using Logic.LPC;
using Object = UnityEngine.Object;

public class AroundM
{
    public static void Init() { throw new NotImplementedException(); }
}
