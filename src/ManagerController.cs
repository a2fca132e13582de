/*
 * Lazy singleton that keeps the list of active controller ids.
 */
using System.Collections.Generic;

public class ManagerController
{
    private static ManagerController _instance;
    public List<int> activeControllers = new List<int>();

    public static ManagerController Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new ManagerController();
            }
            return _instance;
        }
    }

    public void InitCTR(int id)
    {
        // Adding an id that is already active is ignored, so each id appears only once.
        if (!activeControllers.Contains(id))
        {
            activeControllers.Add(id);
        }
    }

    public void ReleaseCTR(int id)
    {
        // Removing an id that is not active does nothing.
        activeControllers.Remove(id);
    }
}
