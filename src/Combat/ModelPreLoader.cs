using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Logic;
using Logic.LPC;
using Object = UnityEngine.Object;

public class ModelPreLoader
{
    public static GameObject GetModel(int modelId) { throw new NotImplementedException(); }
    public static Texture GetTexture(string name) { throw new NotImplementedException(); }
}
