using System.Collections.Generic;
using UnityEngine;

namespace Core.MVC
{
    public class UIManager : ToolSingleton<UIManager>
    {
        private Dictionary<WindowID, UIBaseWindow> _windows = new Dictionary<WindowID, UIBaseWindow>();
        private List<WindowID> _shownOrder = new List<WindowID>();

        public static UIManager GetInstance()
        {
            return Instance;
        }

        public void ShowWindow(WindowID id, ShowWindowData showData = null)
        {
            UIBaseWindow window;
            if (!_windows.TryGetValue(id, out window))
            {
                GameObject view = (GameObject)Object.Instantiate(Resources.Load("UI/" + id.ToString().Substring("WindowID_".Length)));
                view.transform.parent = transform;
                window = view.GetComponent<UIBaseWindow>();
                _windows.Add(id, window);
            }
            _shownOrder.Remove(id);
            _shownOrder.Add(id);
            window.ShowWindow(showData == null ? null : showData.data);
        }

        public void HideWindow(WindowID id)
        {
            UIBaseWindow window = GetGameWindow(id);
            if (window != null)
            {
                window.HideWindow(null);
            }
        }

        public void ReturnWindow()
        {
            for (int i = _shownOrder.Count - 1; i >= 0; i--)
            {
                UIBaseWindow window = GetGameWindow(_shownOrder[i]);
                if (window != null && window.windowData.windowType != UIWindowType.Fixed)
                {
                    window.HideWindow(null);
                    return;
                }
            }
        }

        public UIBaseWindow GetGameWindow(WindowID id)
        {
            UIBaseWindow window;
            if (_windows.TryGetValue(id, out window) && window.gameObject.activeSelf)
            {
                return window;
            }
            return null;
        }
    }
}
