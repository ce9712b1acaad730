using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Logic;
using Logic.LPC;
using Object = UnityEngine.Object;

public class EquipM
{
    public static string bookEquipPos;
    public static string gemEquipPos;
    public static string[] petEquipPos;
    public static Dictionary<string, int> pos2type;
}
