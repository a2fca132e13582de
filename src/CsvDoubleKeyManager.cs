/*
 * Holds tables registered once per row type in a lazily created shared instance, keyed by
 * typeof(T). Each table maps an outer int key to an inner map from an int key to a row, and
 * callers read back one row, one inner map or the whole table.
 */
using System.Collections;
using System.Collections.Generic;

public class CsvDoubleKeyManager
{
    private static CsvDoubleKeyManager _instance;

    private Hashtable _ConfsMap = new Hashtable();

    public static CsvDoubleKeyManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new CsvDoubleKeyManager();
            }
            return _instance;
        }
    }

    public void Register<T>(Dictionary<int, Dictionary<int, T>> data) where T : new()
    {
        // The first table registered for a type is kept, and later calls for the same type are
        // ignored.
        if (_ConfsMap.ContainsKey(typeof(T)))
        {
            return;
        }

        _ConfsMap.Add(typeof(T), data);
    }

    public T GetData<T>(int key1, int key2) where T : new()
    {
        if (!_ConfsMap.ContainsKey(typeof(T)))
        {
            return default(T);
        }
        if (!((Dictionary<int, Dictionary<int, T>>)_ConfsMap[typeof(T)]).ContainsKey(key1))
        {
            return default(T);
        }
        // key2 is not checked, so it must exist in the inner map for key1.
        return ((Dictionary<int, Dictionary<int, T>>)_ConfsMap[typeof(T)])[key1][key2];
    }

    public Dictionary<int, T> GetDataByType<T>(int key1)
    {
        // T must already be registered here, since this method has no type check.
        if (!((Dictionary<int, Dictionary<int, T>>)_ConfsMap[typeof(T)]).ContainsKey(key1))
        {
            return null;
        }
        return ((Dictionary<int, Dictionary<int, T>>)_ConfsMap[typeof(T)])[key1];
    }
    public Dictionary<int,Dictionary<int, T> > GetCsv<T>()
    {
        if (!_ConfsMap.ContainsKey(typeof(T)))
        {
            return null;
        }

        return (Dictionary<int, Dictionary<int, T>>)_ConfsMap[typeof(T)];
    }
}
