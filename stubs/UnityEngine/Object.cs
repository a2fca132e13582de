// Stand-in for the Unity engine (UnityEngine), the host that runs the game's scripts; it is not the
// engine. Object is the base of what the engine owns: Instantiate copies a whole hierarchy and
// points the references inside it at the copies, and a destroyed object compares equal to null
// and converts to false, as in Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool _destroyed;
        private string _name;

        public virtual string name
        {
            get { return _name; }
            set { _name = value; }
        }

        public static implicit operator bool(Object obj)
        {
            return !ReferenceEquals(obj, null) && !obj._destroyed;
        }

        public static bool operator ==(Object a, Object b)
        {
            if (!a || !b)
            {
                return !a && !b;
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return other is Object ? this == (Object)other : other == null && !this;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Gives only the name; Unity's ToString also adds the type in brackets.
        /// </summary>
        public override string ToString()
        {
            return name;
        }

        internal virtual void DestroyNow()
        {
            _destroyed = true;
        }

        /// <summary>
        /// With no delay the object is destroyed at once, while Unity waits until the end of the
        /// current frame.
        /// </summary>
        public static void Destroy(Object obj, float t = 0f)
        {
            if (t > 0)
            {
                Player.DestroyLater(obj, Time.time + t);
            }
            else if (obj)
            {
                obj.DestroyNow();
            }
        }

        /// <summary>
        /// Nothing checks whether objects are active, so inactive ones and their components are
        /// returned too, which Unity's FindObjectsOfType leaves out.
        /// </summary>
        public static Object[] FindObjectsOfType(Type type)
        {
            List<Object> found = new List<Object>();
            foreach (GameObject go in Player._objects.ToArray())
            {
                if (type.IsInstanceOfType(go))
                {
                    found.Add(go);
                }
                foreach (Component c in go._components)
                {
                    if (type.IsInstanceOfType(c))
                    {
                        found.Add(c);
                    }
                }
            }
            return found.ToArray();
        }

        public static Object Instantiate(Object original)
        {
            GameObject source = original as GameObject;
            if (source == null)
            {
                // Anything that is neither a GameObject nor a Component fails this cast, though
                // Unity can copy other Objects as well.
                source = ((Component)original).gameObject;
            }
            Dictionary<Object, Object> copies = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject clone = CloneTree(source, null, copies);
            clone.name = source.name + "(Clone)";
            foreach (Object copy in copies.Values)
            {
                if (copy is Component && !(copy is Transform))
                {
                    Relink(copy, copies);
                }
            }
            Player.Awaken(clone);
            return copies[original];
        }

        private static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> copies)
        {
            GameObject go = new GameObject(source.name);
            go.tag = source.tag;
            go._active = source._active;
            go.transform.localPosition = source.transform.localPosition;
            go.transform.localScale = source.transform.localScale;
            go.transform.localEulerAngles = source.transform.localEulerAngles;
            go.transform.SetParent(parent);
            copies[source] = go;
            copies[source.transform] = go.transform;
            foreach (Component c in source._components)
            {
                if (c is Transform)
                {
                    continue;
                }
                // MemberwiseClone copies every field, private and non-serialized ones included,
                // where Unity copies only serialized fields.
                Component copy = (Component)c.MemberwiseClone();
                copy._gameObject = go;
                copy._awoken = false;
                copy._started = false;
                go._components.Add(copy);
                copies[c] = copy;
            }
            foreach (Transform child in source.transform)
            {
                CloneTree(child.gameObject, go.transform, copies);
            }
            return go;
        }

        private static void Relink(Object copy, Dictionary<Object, Object> copies)
        {
            for (Type t = copy.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
            {
                foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    field.SetValue(copy, Remap(field.GetValue(copy), copies));
                }
            }
        }

        private static object Remap(object value, Dictionary<Object, Object> copies)
        {
            Object obj = value as Object;
            if (!ReferenceEquals(obj, null) && copies.ContainsKey(obj))
            {
                return copies[obj];
            }
            Array array = value as Array;
            if (array != null)
            {
                Array newArray = (Array)array.Clone();
                for (int i = 0; i < array.Length; i++)
                {
                    newArray.SetValue(Remap(array.GetValue(i), copies), i);
                }
                return newArray;
            }
            IList list = value as IList;
            if (list != null && value.GetType().IsGenericType)
            {
                IList newList = (IList)Activator.CreateInstance(value.GetType());
                foreach (object item in list)
                {
                    newList.Add(Remap(item, copies));
                }
                return newList;
            }
            return value;
        }
    }

    public class ScriptableObject : Object
    {
    }

    public class Material : Object
    {
    }
}
