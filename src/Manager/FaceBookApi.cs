using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Logic;
using Logic.LPC;
using Object = UnityEngine.Object;

public class FaceBookApi : MonoBehaviour
{
    public static FaceBookApi instance;
    public static void Login() { throw new NotImplementedException(); }
    public Dictionary<string, object> userInfo;
}
