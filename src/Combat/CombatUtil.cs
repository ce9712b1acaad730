using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Logic;
using Logic.LPC;
using Object = UnityEngine.Object;

public class CombatUtil
{
    public static void ChangeModel(Property ob, GameObject prefab, int a, int modelId) { throw new NotImplementedException(); }
    public static void ChangeTexture(Property ob, Texture texture, bool replace) { throw new NotImplementedException(); }
    public static int GetFighterModel(Property ob) { throw new NotImplementedException(); }
    public static void SetFighterAlpha(GameObject go, float alpha) { throw new NotImplementedException(); }
}
