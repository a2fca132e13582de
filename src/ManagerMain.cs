/*
 * Adds the core managers to its own GameObject at startup, and opens the top bar window once
 * configuration has finished loading.
 */
using Core.MVC;
using UnityEngine;

public class ManagerMain : MonoBehaviour
{
    void Awake()
    {
        gameObject.AddComponent<DataManager>();
        gameObject.AddComponent<ManagerTimer>();
        gameObject.AddComponent<ManagerGameState>();
        gameObject.AddComponent<ManagerSound>();
    }

    public static void LoadConfigFinish()
    {
        UIManager.GetInstance().ShowWindow(WindowID.WindowID_TopBar);
    }
}
