using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Logic;
using Logic.LPC;
using Object = UnityEngine.Object;

namespace Logic
{
    public abstract class Alart
    {
        public abstract void Show(string msg);
    }
}
