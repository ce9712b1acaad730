using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Logic;
using Logic.LPC;
using Object = UnityEngine.Object;

public class GameObjectLoader
{
    public static GameObject Instantiate(GameObject prefab, Transform parent) { throw new NotImplementedException(); }
    public static GameObject InstantiateLayer(GameObject prefab, Transform parent) { throw new NotImplementedException(); }
}
