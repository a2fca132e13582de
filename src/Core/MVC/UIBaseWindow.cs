/*
 * Base class for UI windows: subclasses do their setup in InitWindowOnAwake, and showing or hiding
 * only toggles the GameObject's active state. WindowData holds the type, show mode and collider
 * mode that UIManager reads.
 */
using System;
using UnityEngine;

namespace Core.MVC
{
    public class UIBaseWindow : MonoBehaviour
    {
        public WindowID windowID;
        public WindowData windowData = new WindowData();
        public bool IsLock;

        void Awake()
        {
            InitWindowOnAwake();
        }

        public virtual void InitWindowOnAwake()
        {
        }

        public virtual void InitWindowData()
        {
        }

        /// <summary>
        /// data is ignored here; only overriding windows use it.
        /// </summary>
        public virtual void ShowWindow(object data = null)
        {
            NGUITools.SetActive(gameObject, true);
        }

        public virtual void HideWindow(Action onComplete)
        {
            NGUITools.SetActive(gameObject, false);
            // The callback runs synchronously, right after deactivation; null means no callback.
            if (onComplete != null)
            {
                onComplete();
            }
        }
    }

    public class WindowData
    {
        public UIWindowType windowType;
        public UIWindowShowMode showMode;
        public UIWindowColliderMode colliderMode;
    }
}
