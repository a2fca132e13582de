/*
 * Lets code with no MonoBehaviour of its own start coroutines on this singleton, which is created
 * on first use.
 */
using System.Collections;
using UnityEngine;

namespace Core.Managers
{
    public class CoroutineManager : ToolSingleton<CoroutineManager>
    {
        public static new Coroutine StartCoroutine(IEnumerator routine)
        {
            return ((MonoBehaviour)Instance).StartCoroutine(routine);
        }
    }
}
