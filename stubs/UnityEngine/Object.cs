// Stand-in for UnityEngine.Object: base of every engine object (name, Instantiate, Destroy, null once destroyed).
using System;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Destroy acts at once, unlike Unity, which waits for the end of the frame, so OnDisable and
    /// OnDestroy run inside the call. Instantiate copies public writable fields by value without
    /// Unity's remapping of references that point into the cloned hierarchy, so such fields in the
    /// copy still point at the original's objects; private serialized fields are not copied.
    /// </summary>
    public class Object
    {
        string _name;
        internal bool destroyed;

        public virtual string name { get { return _name; } set { _name = value; } }

        public static Object Instantiate(Object original)
        {
            GameObject go = original as GameObject;
            Component comp = original as Component;
            if (comp != null)
            {
                go = comp.gameObject;
            }
            if (go == null)
            {
                return (Object)original.MemberwiseClone();
            }
            GameObject copy = Clone(go, null);
            copy.name = go.name + "(Clone)";
            PlayerLoop.Wake(copy);
            return comp == null ? copy : copy.components[go.components.IndexOf(comp)];
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)Instantiate((Object)original);
        }

        // 复制一个物体及其子物体（未激活），公共字段按值拷贝，如同 Unity 复制序列化字段
        static GameObject Clone(GameObject src, Transform parent)
        {
            GameObject go = new GameObject(src.name, false);
            go.layer = src.layer;
            go.transform.localPosition = parent == null ? src.transform.position : src.transform.localPosition;
            go.transform.localScale = src.transform.localScale;
            go.transform.SetParent(parent);
            foreach (Component c in src.components)
            {
                if (c is Transform)
                {
                    continue;
                }
                Component n = go.Add(c.GetType());
                foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                {
                    if (!f.IsInitOnly && !f.IsNotSerialized)
                    {
                        f.SetValue(n, f.GetValue(c));
                    }
                }
                if (c is Behaviour)
                {
                    ((Behaviour)n).enabledField = ((Behaviour)c).enabledField;
                }
            }
            foreach (Transform child in src.transform.children)
            {
                Clone(child.gameObject, go.transform);
            }
            return go;
        }

        public static void Destroy(Object obj)
        {
            DestroyImmediate(obj);
        }

        public static void DestroyImmediate(Object obj)
        {
            if (!obj)
            {
                return;
            }
            GameObject go = obj as GameObject;
            if (go != null)
            {
                foreach (Transform child in go.transform.children.ToArray())
                {
                    DestroyImmediate(child.gameObject);
                }
                go.transform.SetParent(null);
                foreach (Component c in go.components.ToArray())
                {
                    PlayerLoop.Kill(c);
                }
                PlayerLoop.objects.Remove(go);
            }
            else if (obj is Component && !(obj is Transform))
            {
                PlayerLoop.Kill((Component)obj);
                ((Component)obj).gameObject.components.Remove((Component)obj);
            }
            obj.destroyed = true;
        }

        // 没有场景切换，所以这里无事可做
        public static void DontDestroyOnLoad(Object target)
        {
        }

        public static implicit operator bool(Object exists)
        {
            return (object)exists != null && !exists.destroyed;
        }

        public static bool operator ==(Object a, Object b)
        {
            if ((object)a == null || (object)b == null)
            {
                return !a && !b;
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object o)
        {
            return ReferenceEquals(this, o);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override string ToString()
        {
            return string.Format("{0} ({1})", name, GetType().FullName);
        }
    }
}
