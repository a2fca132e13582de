/*
 * Generic MonoBehaviour singleton: Instance finds an active GameObject named after the type, or
 * creates one, and then reuses or adds the T component on it.
 */
using UnityEngine;

public class ToolSingleton<T> : MonoBehaviour where T : ToolSingleton<T>
{
    private static T _instance;

    public static T Instance
    {
        get
        {
            if (_instance == null)
            {
                // Find sees only active objects, so an inactive object with that name is ignored
                // and a second one is made.
                GameObject go = GameObject.Find(typeof(T).Name);
                if (go == null)
                {
                    go = new GameObject(typeof(T).Name);
                }
                _instance = go.GetComponent<T>();
                if (_instance == null)
                {
                    _instance = go.AddComponent<T>();
                }
            }
            return _instance;
        }
    }

    public virtual void Awake()
    {
        // The newest awakened component replaces the cached instance; a subclass overriding Awake
        // must call base.Awake.
        _instance = (T)this;
    }
}
