// The host's part: creates the first scene's ManagerMain object, runs frames until the config
// tables are loaded and the first screen is open, and prints the open screen (its active objects
// and their label texts) in place of a renderer.
using System;
using Core.MVC;
using UnityEngine;

public static class Program
{
    public static int Main()
    {
        new GameObject("ManagerMain").AddComponent<ManagerMain>();
        for (int i = 0; i < 300 && UIManager.GetInstance().GetGameWindow(WindowID.WindowID_TopBar) == null; i++)
        {
            UnityEngine.Player.Frame(1f / 30);
        }
        if (UIManager.GetInstance().GetGameWindow(WindowID.WindowID_TopBar) == null)
        {
            Console.Error.WriteLine("The first screen did not open.");
            return 1;
        }
        Print(UIManager.GetInstance().transform, "");
        return 0;
    }

    static void Print(Transform t, string indent)
    {
        UILabel label = t.GetComponent<UILabel>();
        Console.WriteLine(indent + t.name + (label != null ? "  \"" + label.text + "\"" : ""));
        foreach (Transform child in t)
        {
            if (child.gameObject.activeSelf)
            {
                Print(child, indent + "  ");
            }
        }
    }
}
