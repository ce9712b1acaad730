using System;
using System.Collections.Generic;
using UnityEngine;

public class UIFont : MonoBehaviour
{
    public Font dynamicFont { get; set; }
}
