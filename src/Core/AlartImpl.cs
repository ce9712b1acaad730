using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Logic;
using Logic.LPC;
using Object = UnityEngine.Object;

public class AlartImpl : Alart
{
    public override void Show(string msg) { throw new NotImplementedException(); }
    public AlartImpl() { throw new NotImplementedException(); }
}
