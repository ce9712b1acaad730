using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Logic;
using Logic.LPC;
using Object = UnityEngine.Object;

public class FontSwitchCtr
{
    public static void SwitchFont() { throw new NotImplementedException(); }
}
