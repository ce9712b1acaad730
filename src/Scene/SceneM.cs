using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Logic;
using Logic.LPC;
using Object = UnityEngine.Object;

public class SceneM
{
    public static string currScene;
    public static bool IsLoading;
    public static void RegisterScene(string name, Scene scene) { throw new NotImplementedException(); }
}
