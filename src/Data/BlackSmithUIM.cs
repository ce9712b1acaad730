using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Logic;
using Logic.LPC;
using Object = UnityEngine.Object;

public class BlackSmithUIM
{
    public static string GetEnchaseColor(int id) { throw new NotImplementedException(); }
    public static string GetPropertyColor(int id) { throw new NotImplementedException(); }
}
