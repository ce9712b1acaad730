// Stand-in for UnityEngine.GameObject: a named bag of components with a Transform; live ones are in the world.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Objects have no active flag, so Find matches any live object by name, the earliest added
    /// first, and every component counts; Transform is always the first component, and AddComponent
    /// on a live object sends Awake and OnEnable at once.
    /// </summary>
    public sealed class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        internal bool live;
        public int layer;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name) : this(name, true)
        {
        }

        internal GameObject(string name, bool live)
        {
            this.name = name;
            Add(typeof(Transform));
            if (live)
            {
                this.live = true;
                PlayerLoop.objects.Add(this);
            }
        }

        public Transform transform { get { return (Transform)components[0]; } }

        public Camera camera { get { return GetComponent<Camera>(); } }

        public T AddComponent<T>() where T : Component
        {
            return (T)Add(typeof(T));
        }

        internal Component Add(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = this;
            components.Add(c);
            if (live)
            {
                PlayerLoop.Wake(c);
            }
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
            {
                if (c is T)
                {
                    return (T)(object)c;
                }
            }
            return default(T);
        }

        public static GameObject Find(string name)
        {
            foreach (GameObject go in PlayerLoop.objects)
            {
                if (go.name == name)
                {
                    return go;
                }
            }
            return null;
        }

        // 与 Unity 一样：调用本物体上所有组件中名为 methodName 的方法（含私有方法），无接收者时报错
        public void SendMessage(string methodName, object value = null)
        {
            bool received = false;
            foreach (Component c in components.ToArray())
            {
                if (c is MonoBehaviour && !c.destroyed)
                {
                    received |= PlayerLoop.Send(c, methodName, value);
                }
            }
            if (!received)
            {
                Debug.LogError(string.Format("SendMessage {0} has no receiver on {1}", methodName, name));
            }
        }
    }
}
