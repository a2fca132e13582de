using UnityEngine;

public class ManagerMain : MonoBehaviour
{
    void Awake()
    {
        gameObject.AddComponent<DataManager>();
        gameObject.AddComponent<ManagerTimer>();
        gameObject.AddComponent<ManagerGameState>();
    }

    public static void LoadConfigFinish()
    {
        Debug.Log("Config tables loaded");
    }
}
