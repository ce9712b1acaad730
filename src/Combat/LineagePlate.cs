using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Logic;
using Logic.LPC;
using Object = UnityEngine.Object;

public class LineagePlate : MonoBehaviour
{
    public bool IsPlaying { get; }
    public void SetTexture(Texture texture) { throw new NotImplementedException(); }
}
