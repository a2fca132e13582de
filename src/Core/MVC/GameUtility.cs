/*
 * Helpers that find a named descendant anywhere below a GameObject and run an action on every item
 * of a list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Core.MVC
{
    public static class GameUtility
    {
        public static Transform FindDeepChild(GameObject parent, string path)
        {
            // Each level first tries Find relative to itself, then recurses into its children in
            // order until one matches; with A/B/text and A/C/text, searching A for "text" returns
            // B's child.
            Transform found = parent.transform.Find(path);
            foreach (Transform child in parent.transform)
            {
                if (found != null)
                {
                    break;
                }
                found = FindDeepChild(child.gameObject, path);
            }
            return found;
        }

        public static T FindDeepChild<T>(GameObject parent, string path) where T : Component
        {
            Transform found = FindDeepChild(parent, path);
            // Returns null both when nothing matches and when the match has no T.
            return found == null ? null : found.GetComponent<T>();
        }

        public static void ApplyAllItem<T>(this List<T> list, Action<T> action)
        {
            foreach (T item in list)
            {
                action(item);
            }
        }
    }
}
