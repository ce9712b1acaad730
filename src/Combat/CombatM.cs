using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Logic;
using Logic.LPC;
using Object = UnityEngine.Object;

namespace Logic
{
    public class CombatM
    {
        public static bool ForbidEffect() { throw new NotImplementedException(); }
    }
}
