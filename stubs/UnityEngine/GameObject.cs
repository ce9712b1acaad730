using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        public T AddComponent<T>() where T : Component { throw new NotImplementedException(); }
        public Camera camera { get; }
        public static GameObject Find(string name) { throw new NotImplementedException(); }
        public T GetComponent<T>() { throw new NotImplementedException(); }
        public Transform transform { get; }
    }
}
