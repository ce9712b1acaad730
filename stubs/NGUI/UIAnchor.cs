using System;
using System.Collections.Generic;
using UnityEngine;

public class UIAnchor : MonoBehaviour
{
    public float z;
}
