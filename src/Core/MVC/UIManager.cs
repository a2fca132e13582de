/*
 * Singleton window manager that loads each window prefab from Resources on first show, caches one
 * instance per WindowID under its own transform, and records the order windows were shown so
 * ReturnWindow can hide the latest. Windows are never destroyed; hiding only deactivates them, and
 * GetGameWindow treats an inactive window as absent. It also owns one reusable message box with
 * two optional buttons.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Core.MVC
{
    public class UIManager : ToolSingleton<UIManager>
    {
        private Dictionary<WindowID, UIBaseWindow> _windows = new Dictionary<WindowID, UIBaseWindow>();
        private List<WindowID> _shownOrder = new List<WindowID>();
        private GameObject _messageBox;

        public static UIManager GetInstance()
        {
            return Instance;
        }

        public void ShowWindow(WindowID id, ShowWindowData showData = null)
        {
            UIBaseWindow window;
            if (!_windows.TryGetValue(id, out window))
            {
                // The prefab name is the enum name without its prefix, so WindowID_Shop loads
                // "UI/Shop"; that prefab must exist and must carry a UIBaseWindow.
                GameObject view = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("UI/" + id.ToString().Substring("WindowID_".Length)));
                view.transform.parent = transform;
                window = view.GetComponent<UIBaseWindow>();
                _windows.Add(id, window);
            }
            // Removing and then appending moves a shown id to the end, so each id appears once and
            // the newest is last.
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
            // Walks from newest to oldest and hides only the first active window that is not
            // Fixed; hidden ids stay in the list but are skipped. With order A, B, C, where C is
            // hidden and B is Fixed, A gets hidden.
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

        public void ShowMessageBox(string text, string btnText1, Action onClick1, string btnText2, Action onClick2, string title)
        {
            if (_messageBox == null)
            {
                _messageBox = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("UI/MessageBox"));
                _messageBox.transform.parent = transform;
            }
            _messageBox.SetActive(true);
            // The prefab needs UILabel children named text and title, and buttons btn1 and btn2,
            // each with a Label child.
            GameUtility.FindDeepChild<UILabel>(_messageBox, "text").text = text;
            GameUtility.FindDeepChild<UILabel>(_messageBox, "title").text = title;
            SetMessageButton("btn1", btnText1, onClick1);
            SetMessageButton("btn2", btnText2, onClick2);
        }

        public void ShowMessageBox(string text, string btnText, Action onClick)
        {
            // A null second text hides btn2, and the title is set empty.
            ShowMessageBox(text, btnText, onClick, null, null, string.Empty);
        }

        private void SetMessageButton(string path, string text, Action onClick)
        {
            GameObject button = GameUtility.FindDeepChild(_messageBox, path).gameObject;
            // A null text hides the button, but its label still receives that null.
            button.SetActive(text != null);
            GameUtility.FindDeepChild<UILabel>(button, "Label").text = text;
            // This replaces any earlier handler, and the box does not close by itself; the
            // callback has to call CloseMessageBox.
            UIEventListener.Get(button).onClick = delegate
            {
                onClick();
            };
        }

        public void CloseMessageBox()
        {
            // Valid only after ShowMessageBox has created the box.
            _messageBox.SetActive(false);
        }
    }
}
