using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Logic;
using Logic.LPC;
using Object = UnityEngine.Object;

public class BloodPosConfig : MonoBehaviour
{
    public Vector3 center;
    public Vector3[] offsets;
}
