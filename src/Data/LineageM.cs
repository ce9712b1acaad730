using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Logic;
using Logic.LPC;
using Object = UnityEngine.Object;

public class LineageM
{
    public static LPCValue GetLineage(string rid) { throw new NotImplementedException(); }
    public static LPCValue GetLineage(Property ob) { throw new NotImplementedException(); }
    public static int GetLineageMaxLevel(int lineageId) { throw new NotImplementedException(); }
    public static int GetLineageRarity(int lineageId) { throw new NotImplementedException(); }
    public static int GetLineageRealLevel(int level) { throw new NotImplementedException(); }
    public const int START_LEVEL = 0;
}
