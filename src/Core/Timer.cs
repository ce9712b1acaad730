using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Logic;
using Logic.LPC;
using Object = UnityEngine.Object;

public class Timer
{
    public Timer(string name, float interval, Task task) { throw new NotImplementedException(); }
    public static void Delete(string name) { throw new NotImplementedException(); }
    public static void Update() { throw new NotImplementedException(); }
}
