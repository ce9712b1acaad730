using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Logic;
using Logic.LPC;
using Object = UnityEngine.Object;

namespace Logic
{
    public class Connector
    {
        public void Update(float deltaTime) { throw new NotImplementedException(); }
    }
}
