using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject { get; }
        public T GetComponent<T>() { throw new NotImplementedException(); }
        public Transform transform { get; }
    }
}
