// Stand-in for the Unity engine (UnityEngine): Transform and Vector3. A position is the parent's
// position plus the local one; rotation and the parent's scale are not applied (no renderer here).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        private Transform _parent;
        private List<Transform> _children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;
        public Vector3 localEulerAngles;

        public Vector3 position
        {
            get { return _parent == null ? localPosition : _parent.position + localPosition; }
            set { localPosition = _parent == null ? value : value - _parent.position; }
        }

        public Transform parent
        {
            get { return _parent; }
            set
            {
                Vector3 pos = position;
                SetParent(value);
                position = pos;
                Player.Awaken(gameObject);
            }
        }

        public int childCount
        {
            get { return _children.Count; }
        }

        /// <summary>
        /// Keeps the local position, so the world position shifts with the new parent; Unity's
        /// SetParent(parent) keeps the world position by default, as the parent setter here does.
        /// </summary>
        internal void SetParent(Transform parent)
        {
            if (_parent != null)
            {
                _parent._children.Remove(this);
            }
            _parent = parent;
            if (parent != null)
            {
                parent._children.Add(this);
            }
        }

        public Transform GetChild(int index)
        {
            return _children[index];
        }

        public Transform Find(string name)
        {
            Transform found = this;
            foreach (string part in name.Split('/'))
            {
                found = found._children.Find(child => child.name == part);
                if (found == null)
                {
                    return null;
                }
            }
            return found;
        }

        public IEnumerator GetEnumerator()
        {
            return _children.ToArray().GetEnumerator();
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero
        {
            get { return new Vector3(0, 0, 0); }
        }

        public static Vector3 one
        {
            get { return new Vector3(1, 1, 1); }
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public static Vector3 operator *(Vector3 a, float d)
        {
            return new Vector3(a.x * d, a.y * d, a.z * d);
        }

        /// <summary>
        /// Prints each float in full in the current culture, not rounded to Unity's fixed decimals.
        /// </summary>
        public override string ToString()
        {
            return "(" + x + ", " + y + ", " + z + ")";
        }
    }
}
