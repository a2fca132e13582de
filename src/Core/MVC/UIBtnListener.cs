/*
 * Click listener that is attached to a GameObject on demand and passes that object and a stored
 * integer to a single callback.
 */
using System;
using UnityEngine;

namespace Core.MVC
{
    public class UIBtnListener : MonoBehaviour
    {
        private Action<GameObject, int> _onClick;
        private int _param;

        public static UIBtnListener Get(GameObject go)
        {
            // Reusing an existing listener keeps one per object, so a later SetClickListener
            // replaces both the callback and the parameter.
            UIBtnListener listener = go.GetComponent<UIBtnListener>();
            if (listener == null)
            {
                listener = go.AddComponent<UIBtnListener>();
            }
            return listener;
        }

        public void SetClickListener(Action<GameObject, int> onClick, int param)
        {
            _onClick = onClick;
            _param = param;
        }

        void OnClick()
        {
            // OnClick comes from the UI click message; if no callback is set, nothing happens.
            if (_onClick != null)
            {
                _onClick(gameObject, _param);
            }
        }
    }
}
