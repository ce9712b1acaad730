using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Logic;
using Logic.LPC;
using Object = UnityEngine.Object;

public interface IRow
{
    T Query<T>(string field);
    LPCValue Query(string field);
}
