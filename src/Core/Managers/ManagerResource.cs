/*
 * Lazy singleton that loads a resource through a coroutine and delivers it in the caller's
 * CoroutineParam rather than as a return value.
 */
using System.Collections;
using UnityEngine;

namespace Core.Managers
{
    public class ManagerResource
    {
        private static ManagerResource _instance;

        public static ManagerResource GetInstance()
        {
            if (_instance == null)
            {
                _instance = new ManagerResource();
            }
            return _instance;
        }

        public Coroutine LoadResource(string path, CoroutineParam param)
        {
            return CoroutineManager.StartCoroutine(LoadResource_Impl(path, param));
        }

        IEnumerator LoadResource_Impl(string path, CoroutineParam param)
        {
            // The load is synchronous, and Unity runs a coroutine up to its first yield inside
            // StartCoroutine, so param.param is already set when LoadResource returns; a missing
            // path gives null.
            param.param = Resources.Load(path);
            yield break;
        }
    }
}
