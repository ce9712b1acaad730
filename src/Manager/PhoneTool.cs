using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Logic;
using Logic.LPC;
using Object = UnityEngine.Object;

public class PhoneTool
{
    public static string GetBundleName() { throw new NotImplementedException(); }
    public static void OnDevice() { throw new NotImplementedException(); }
    public static void OnLogin(string msg) { throw new NotImplementedException(); }
    public static void OnTDEnd() { throw new NotImplementedException(); }
    public static void OnTDStart() { throw new NotImplementedException(); }
}
