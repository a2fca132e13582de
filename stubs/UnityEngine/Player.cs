// Stand-in for the Unity engine (UnityEngine): the player loop. The host calls Player.Frame once a
// frame: it advances Time (frame time, never the wall clock), calls Start and Update, due Invokes,
// coroutines and delayed Destroys.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Player
    {
        internal static List<GameObject> _objects = new List<GameObject>();
        private static List<Coroutine> _coroutines = new List<Coroutine>();
        private static List<KeyValuePair<float, Action>> _timed = new List<KeyValuePair<float, Action>>();
        private static Dictionary<string, MethodInfo> _methods = new Dictionary<string, MethodInfo>();
        internal static int _frame;

        public static void Frame(float deltaTime)
        {
            _frame++;
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            Time.realtimeSinceStartup += deltaTime;
            List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
            foreach (GameObject go in _objects.ToArray())
            {
                foreach (Component c in go._components)
                {
                    if (c is MonoBehaviour)
                    {
                        behaviours.Add((MonoBehaviour)c);
                    }
                }
            }
            // Only Start and Update are called each frame; Unity also calls FixedUpdate,
            // LateUpdate and its other per-frame messages.
            foreach (MonoBehaviour mb in behaviours)
            {
                if (!mb._started && Runs(mb))
                {
                    mb._started = true;
                    Call(mb, "Start");
                }
            }
            foreach (MonoBehaviour mb in behaviours)
            {
                if (mb._started && Runs(mb))
                {
                    Call(mb, "Update");
                }
            }
            foreach (KeyValuePair<float, Action> due in _timed.ToArray())
            {
                if (due.Key <= Time.time)
                {
                    _timed.Remove(due);
                    due.Value();
                }
            }
            foreach (Coroutine co in _coroutines.ToArray())
            {
                if (!co._owner || !co._owner.gameObject.activeInHierarchy)
                {
                    co._done = true;
                }
                else if (co._wait == null ? co._frame < _frame : co._wait._done)
                {
                    co.Step();
                }
            }
            _coroutines.RemoveAll(co => co._done);
        }

        private static bool Runs(MonoBehaviour mb)
        {
            return mb && mb.enabled && mb.gameObject.activeInHierarchy;
        }

        internal static void Awaken(GameObject go)
        {
            if (go._isAsset || !go.activeInHierarchy)
            {
                return;
            }
            foreach (Component c in go._components.ToArray())
            {
                Wake(c);
            }
            foreach (Transform child in go.transform)
            {
                Awaken(child.gameObject);
            }
        }

        internal static void Wake(Component c)
        {
            if (c is MonoBehaviour && !c._awoken && c)
            {
                c._awoken = true;
                Call((MonoBehaviour)c, "Awake");
            }
        }

        internal static bool Call(MonoBehaviour mb, string methodName)
        {
            Type type = mb.GetType();
            string key = type.FullName + ":" + methodName;
            MethodInfo method;
            if (!_methods.TryGetValue(key, out method))
            {
                for (Type t = type; method == null && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    method = t.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                }
                _methods[key] = method;
            }
            if (method == null)
            {
                return false;
            }
            IEnumerator routine = method.Invoke(mb, BindingFlags.DoNotWrapExceptions, null, null, null) as IEnumerator;
            if (routine != null)
            {
                mb.StartCoroutine(routine);
            }
            return true;
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine co = new Coroutine();
            co._owner = owner;
            co._routine = routine;
            _coroutines.Add(co);
            co.Step();
            return co;
        }

        internal static void Invoke(MonoBehaviour owner, string methodName, float time)
        {
            _timed.Add(new KeyValuePair<float, Action>(time, delegate
            {
                if (owner)
                {
                    Call(owner, methodName);
                }
            }));
        }

        internal static void DestroyLater(Object obj, float time)
        {
            _timed.Add(new KeyValuePair<float, Action>(time, delegate
            {
                Object.Destroy(obj);
            }));
        }
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour _owner;
        internal IEnumerator _routine;
        internal Coroutine _wait;
        internal int _frame;
        internal bool _done;

        internal void Step()
        {
            _wait = null;
            while (_routine.MoveNext())
            {
                Coroutine inner = _routine.Current as Coroutine;
                // A yielded WWW never waits, since it already loaded in its constructor, whereas
                // Unity resumes only once the download is done.
                if (_routine.Current is WWW || inner != null && inner._done)
                {
                    continue;
                }
                // Any other yielded value waits exactly one frame whatever it is, where Unity
                // waits out instructions that carry a delay; a yielded Coroutine that is still
                // running is waited on until it finishes.
                _wait = inner;
                _frame = Player._frame;
                return;
            }
            _done = true;
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float fixedDeltaTime { get; internal set; } = 0.02f;
        public static float realtimeSinceStartup { get; internal set; }
    }
}
