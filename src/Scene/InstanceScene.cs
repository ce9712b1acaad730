using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Logic;
using Logic.LPC;
using Object = UnityEngine.Object;

public class InstanceScene : Scene
{
    public InstanceScene() { throw new NotImplementedException(); }
}
