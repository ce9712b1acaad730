using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Logic;
using Logic.LPC;
using Object = UnityEngine.Object;

public class LogImpl : Log
{
    public LogImpl() { throw new NotImplementedException(); }
    public void Init() { throw new NotImplementedException(); }
    public override void EnableTrace(string file, bool enable) { throw new NotImplementedException(); }
    public override void To(string file, string msg) { throw new NotImplementedException(); }
    public override void Trace(string file, string format, params object[] args) { throw new NotImplementedException(); }
}
