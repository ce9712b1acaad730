using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Logic;
using Logic.LPC;
using Object = UnityEngine.Object;

public abstract class Log
{
    public abstract void EnableTrace(string file, bool enable);
    public abstract void To(string file, string msg);
    public abstract void Trace(string file, string format, params object[] args);
}
