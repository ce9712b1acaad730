using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Logic;
using Logic.LPC;
using Object = UnityEngine.Object;

public abstract class IAction
{
    public abstract void Abort();
    public abstract string GetName();
    public virtual bool IsEnd() { throw new NotImplementedException(); }
    public virtual bool IsPlaying() { throw new NotImplementedException(); }
    public abstract void Play();
    public void SetMsgInfo(string cmd, LPCValue args) { throw new NotImplementedException(); }
    public Property source;
    protected int state;
    public Property target;
}
