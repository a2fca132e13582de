using System.Globalization;
using Core.MVC;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The engine stand-in is one static world: each test starts from an empty scene and clean
// PlayerPrefs, with the config tables loaded once by the game's own start.
public static class World
{
    public static void Reset()
    {
        foreach (Object obj in Object.FindObjectsOfType(typeof(GameObject)))
        {
            Object.Destroy(obj);
        }
        PlayerPrefs.DeleteAll();
        if (!DataManager.HasDoneResource)
        {
            Start();
        }
    }

    public static void Start()
    {
        new GameObject("ManagerMain").AddComponent<ManagerMain>();
        Frames(1);
    }

    // A device whose culture writes decimals with a comma, such as 0,4.
    public static void OnCommaDevice(System.Action action)
    {
        CultureInfo culture = CultureInfo.CurrentCulture;
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            action();
        }
        finally
        {
            CultureInfo.CurrentCulture = culture;
        }
    }

    public static T Window<T>(WindowID id) where T : UIBaseWindow
    {
        return (T)UIManager.GetInstance().GetGameWindow(id);
    }

    public static T Find<T>(Component root, string path) where T : Component
    {
        return GameUtility.FindDeepChild<T>(root.gameObject, path);
    }

    public static void Click(Component root, string path)
    {
        GameUtility.FindDeepChild(root.gameObject, path).gameObject.SendMessage("OnClick");
    }

    public static void Frames(int count, float deltaTime = 0.1f)
    {
        for (int i = 0; i < count; i++)
        {
            Player.Frame(deltaTime);
        }
    }
}
