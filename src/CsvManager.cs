/*
 * Keeps one string-keyed table per row type in a lazily created shared instance. Register stores
 * it once, and GetCsv and GetData read it back by typeof(T).
 */
using System.Collections;
using System.Collections.Generic;

public class CsvManager
{
    private static CsvManager _Instance;

    private Hashtable _ConfsMap = new Hashtable();

    public static CsvManager Instance
    {
        get
        {
            if (_Instance == null)
            {
                _Instance = new CsvManager();
            }
            return _Instance;
        }
    }

    public void Register<T>(Dictionary<string, T> data) where T : new()
    {
        if (_ConfsMap.ContainsKey(typeof(T)))
        {
            return;
        }
        _ConfsMap.Add(typeof(T), data);
    }

    public Dictionary<string, T> GetCsv<T>()
    {
        if (!_ConfsMap.ContainsKey(typeof(T)))
        {
            return null;
        }

        return (Dictionary<string, T>)_ConfsMap[typeof(T)];
    }

    public T GetData<T>(string itemId)
    {
        Dictionary<string, T> prop = GetCsv<T>();
        // prop is null when T was never registered, so T must be registered first. An unknown
        // itemId returns default(T), which is null for class rows.
        if (!prop.ContainsKey(itemId))
        {
            return default(T);
        }

        return prop[itemId];
    }
}
