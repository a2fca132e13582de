/*
 * Static event hub: listeners register per event type, and RaiseEvent calls them in registration
 * order with the raised arguments.
 */
using System;
using System.Collections.Generic;

namespace Core.MVC
{
    public class NotifyManager
    {
        private static Dictionary<EventTypes, List<Action<object[]>>> _listeners = new Dictionary<EventTypes, List<Action<object[]>>>();

        public static void AddListener(EventTypes type, Action<object[]> listener)
        {
            if (!_listeners.ContainsKey(type))
            {
                _listeners.Add(type, new List<Action<object[]>>());
            }
            // Duplicates are kept, so a listener added twice runs twice.
            _listeners[type].Add(listener);
        }

        public static void RaiseEvent(EventTypes type, params object[] args)
        {
            if (_listeners.ContainsKey(type))
            {
                // Iterating a copy means listeners added during a raise don't break the loop; they
                // run only from the next raise.
                foreach (Action<object[]> listener in _listeners[type].ToArray())
                {
                    listener(args);
                }
            }
        }
    }
}
