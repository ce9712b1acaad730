using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Logic;
using Logic.LPC;
using Object = UnityEngine.Object;

public class GameSetting
{
    public static string GetAAAIp() { throw new NotImplementedException(); }
    public static int GetAAAPort() { throw new NotImplementedException(); }
    public static string ServerlistFilePath;
}
