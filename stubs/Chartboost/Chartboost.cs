using System;
using System.Collections.Generic;
using UnityEngine;

public class Chartboost
{
    public static void Destroy() { throw new NotImplementedException(); }
    public static void Init() { throw new NotImplementedException(); }
    public static void Start() { throw new NotImplementedException(); }
    public static void Stop() { throw new NotImplementedException(); }
}
