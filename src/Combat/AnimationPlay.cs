using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Logic;
using Logic.LPC;
using Object = UnityEngine.Object;

public class AnimationPlay : MonoBehaviour
{
    public bool Exist(string ani) { throw new NotImplementedException(); }
    public float GetAniLen(string ani) { throw new NotImplementedException(); }
    public bool Play(string ani) { throw new NotImplementedException(); }
}
