// Stand-in for UnityEngine.Transform: position, scale and the parent/children hierarchy (no rotation).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        internal List<Transform> children = new List<Transform>();
        Transform _parent;
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Vector3 position
        {
            // World position adds only the parent's position to localPosition, unlike Unity, where
            // the parent's rotation and scale also apply.
            get { return _parent == null ? localPosition : _parent.position + localPosition; }
            set { localPosition = _parent == null ? value : value - _parent.position; }
        }

        // 与 Unity 一样，换父节点时保持世界坐标
        public Transform parent
        {
            get { return _parent; }
            set
            {
                Vector3 p = position;
                SetParent(value);
                position = p;
            }
        }

        /// <summary>
        /// This keeps localPosition, so the world position moves with the new parent, unlike
        /// Unity's SetParent, which keeps the world position by default.
        /// </summary>
        internal void SetParent(Transform p)
        {
            if (_parent != null)
            {
                _parent.children.Remove(this);
            }
            _parent = p;
            if (p != null)
            {
                p.children.Add(this);
            }
        }

        public int childCount { get { return children.Count; } }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        // 按名字找子节点，可用 "a/b" 路径
        public Transform Find(string name)
        {
            Transform t = this;
            foreach (string part in name.Split('/'))
            {
                t = t.children.Find(c => c.name == part);
                if (t == null)
                {
                    return null;
                }
            }
            return t;
        }

        public IEnumerator GetEnumerator()
        {
            return children.ToArray().GetEnumerator();
        }
    }
}
