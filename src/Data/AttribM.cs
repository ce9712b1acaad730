using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Logic;
using Logic.LPC;
using Object = UnityEngine.Object;

public class AttribM
{
    public static int GetAttribValue(Property ob, string attrib) { throw new NotImplementedException(); }
}
