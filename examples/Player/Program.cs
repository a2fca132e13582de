// The host's part: creates the first scene's ManagerMain object, runs frames until the config
// tables are loaded, and prints the open screen in place of a renderer.
using System;
using UnityEngine;

public static class Program
{
    public static int Main()
    {
        new GameObject("ManagerMain").AddComponent<ManagerMain>();
        for (int i = 0; i < 300 && !DataManager.HasDoneResource; i++)
        {
            UnityEngine.Player.Frame(1f / 30);
        }
        if (!DataManager.HasDoneResource)
        {
            Console.Error.WriteLine("The config tables did not load.");
            return 1;
        }
        foreach (UnityEngine.Object obj in UnityEngine.Object.FindObjectsOfType(typeof(GameObject)))
        {
            GameObject go = (GameObject)obj;
            if (go.transform.parent == null && go.activeInHierarchy)
            {
                Print(go.transform, "");
            }
        }
        return 0;
    }

    static void Print(Transform t, string indent)
    {
        Console.WriteLine(indent + t.name);
        foreach (Transform child in t)
        {
            if (child.gameObject.activeInHierarchy)
            {
                Print(child, indent + "  ");
            }
        }
    }
}
