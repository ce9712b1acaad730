using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Logic;
using Logic.LPC;
using Object = UnityEngine.Object;

public class Dbase
{
    public T Query<T>(string path, T def) { throw new NotImplementedException(); }
    public void Set(string path, object value) { throw new NotImplementedException(); }
}
