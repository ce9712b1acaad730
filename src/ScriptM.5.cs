using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Logic;
using Logic.LPC;
using Object = UnityEngine.Object;

public partial class ScriptM
{
    public static T Formula<T>(string name, object[] args) { throw new NotImplementedException(); }
}
