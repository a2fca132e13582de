// Stand-in for the Unity engine (UnityEngine): GameObject, Component, Behaviour, MonoBehaviour and
// the few built-in components the scripts use. Messages (Awake, Start, Update, SendMessage) are
// called by name, as the engine calls them.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal List<Component> _components = new List<Component>();
        internal bool _active = true;
        internal bool _isAsset;
        public string tag = "Untagged";

        public GameObject(string name) : this(name, false)
        {
        }

        internal GameObject(string name, bool isAsset)
        {
            this.name = name;
            _isAsset = isAsset;
            Transform t = new Transform();
            t._gameObject = this;
            _components.Add(t);
            if (!isAsset)
            {
                Player._objects.Add(this);
            }
        }

        public Transform transform
        {
            get { return (Transform)_components[0]; }
        }

        public bool activeSelf
        {
            get { return _active; }
        }

        public bool activeInHierarchy
        {
            get { return _active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public Renderer renderer
        {
            get { return GetComponent<Renderer>(); }
        }

        public void SetActive(bool value)
        {
            _active = value;
            Player.Awaken(this);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type);
            c._gameObject = this;
            _components.Add(c);
            if (!_isAsset && activeInHierarchy)
            {
                Player.Wake(c);
            }
            return c;
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)GetComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in _components)
            {
                if (type.IsInstanceOfType(c))
                {
                    return c;
                }
            }
            return null;
        }

        /// <summary>
        /// Unlike Unity, which returns only components on active GameObjects, this stub also
        /// returns components on inactive ones.
        /// </summary>
        public T GetComponentInChildren<T>() where T : Component
        {
            T found = GetComponent<T>();
            foreach (Transform child in transform)
            {
                if (found != null)
                {
                    break;
                }
                found = child.gameObject.GetComponentInChildren<T>();
            }
            return found;
        }

        public void SendMessage(string methodName)
        {
            bool received = false;
            if (activeInHierarchy)
            {
                foreach (Component c in _components.ToArray())
                {
                    received |= c is MonoBehaviour && Player.Call((MonoBehaviour)c, methodName);
                }
            }
            if (!received)
            {
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
            }
        }

        /// <summary>
        /// Only an exact object name matches here, whereas Unity's GameObject.Find also accepts a
        /// hierarchy path with '/' separators.
        /// </summary>
        public static GameObject Find(string name)
        {
            foreach (GameObject go in Player._objects)
            {
                if (go.name == name && go.activeInHierarchy)
                {
                    return go;
                }
            }
            return null;
        }

        internal override void DestroyNow()
        {
            foreach (Transform child in transform)
            {
                child.gameObject.DestroyNow();
            }
            foreach (Component c in _components)
            {
                c._destroyed = true;
            }
            transform.SetParent(null);
            Player._objects.Remove(this);
            base.DestroyNow();
        }
    }

    public class Component : Object
    {
        internal GameObject _gameObject;
        internal bool _awoken;
        internal bool _started;

        public GameObject gameObject
        {
            get { return _gameObject; }
        }

        public Transform transform
        {
            get { return _gameObject.transform; }
        }

        public override string name
        {
            get { return _gameObject.name; }
            set { _gameObject.name = value; }
        }

        public T GetComponent<T>() where T : Component
        {
            return _gameObject.GetComponent<T>();
        }

        public Component GetComponent(Type type)
        {
            return _gameObject.GetComponent(type);
        }

        public T GetComponentInChildren<T>() where T : Component
        {
            return _gameObject.GetComponentInChildren<T>();
        }

        public void SendMessage(string methodName)
        {
            _gameObject.SendMessage(methodName);
        }

        internal override void DestroyNow()
        {
            _gameObject._components.Remove(this);
            base.DestroyNow();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return Player.StartCoroutine(this, routine);
        }

        public void Invoke(string methodName, float time)
        {
            Player.Invoke(this, methodName, Time.time + time);
        }
    }

    public class Renderer : Component
    {
        public Material material;
    }

    public class Camera : Behaviour
    {
        public static Camera main
        {
            get
            {
                foreach (Object c in FindObjectsOfType(typeof(Camera)))
                {
                    Camera camera = (Camera)c;
                    if (camera.enabled && camera.gameObject.tag == "MainCamera" && camera.gameObject.activeInHierarchy)
                    {
                        return camera;
                    }
                }
                return null;
            }
        }
    }
}
