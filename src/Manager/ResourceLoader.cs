using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Logic;
using Logic.LPC;
using Object = UnityEngine.Object;

public class ResourceLoader<T, P>
{
    public static T RawObject(string path) { throw new NotImplementedException(); }
}
