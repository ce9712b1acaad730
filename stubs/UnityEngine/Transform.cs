using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        public Vector3 localScale { get; set; }
        public Transform parent { get; set; }
        public Vector3 position { get; set; }
    }
}
