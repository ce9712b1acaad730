using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Logic;
using Logic.LPC;
using Object = UnityEngine.Object;

public class IniFile
{
    public static Dictionary<string, Dictionary<string, string>> ReadWholeIni(string content) { throw new NotImplementedException(); }
}
