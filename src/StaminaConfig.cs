/*
 * Answers lookups into a fixed one-row table by row index and column name, as text, int or float.
 * The '|'-separated key string and row strings are split once, when the lazy singleton is first
 * built.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Built-in stamina table: one row, read by column name.
/// </summary>
public class StaminaConfig : csvDataParent
{
    /// <summary>
    /// Instance field initializers run before this body, so _csvDataArray is already filled; the
    /// keys split into the columns max and staminaCount, and the single row into 20 and 5.
    /// </summary>
    private StaminaConfig()
    {
        _AllKey = new List<string>(_csvAllKey.Split('|'));
        _DataArray = new string[_csvDataArray.Length][];
        for (int row = 0; row < _csvDataArray.Length; row++)
        {
            _DataArray[row] = _csvDataArray[row].Split('|');
        }
    }
    private const string _csvAllKey = "max|staminaCount";

    private static StaminaConfig _instance = null;

    public static StaminaConfig Instance()
    {
        if (_instance == null)
        {
            _instance = new StaminaConfig();
        }
        return _instance;
    }

    public override void print()
    {
    }

    public override string[] getKeyArray()
    {
        return _AllKey.ToArray();
    }
    public override string[][] getDataArray()
    {
        return _DataArray;
    }
    public override int num()
    {
        return _DataArray.Length;
    }
    public override int keynum()
    {
        return _AllKey.Count;
    }

    List<string> _AllKey;
    string[][] _DataArray;
    private string[] _csvDataArray = new string[] {
"20|5"};

    /// <summary>
    /// Column position of a name, or -1 if it isn't a column; matching is case-sensitive.
    /// </summary>
    public int getTypeNum(string typeName)
    {
        return _AllKey.IndexOf(typeName);
    }
    /// <summary>
    /// Always returns an empty string here.
    /// </summary>
    public override string getKeyFromData(string _data)
    {
        return string.Empty;
    }

    public override string get(int num, string typeName)
    {
        int index = getTypeNum(typeName);
        // An unknown column logs a message and yields the text "-1", which getInt and getFloat
        // then turn into -1.
        if (index == -1)
        {
            Debug.Log(typeName + "   " + num + "  error");
            return "-1";
        }
        // There is only row 0, so any other row index throws.
        return _DataArray[num][index];
    }

    public override int getInt(int num, string typeName)
    {
        return int.Parse(get(num, typeName));
    }

    /// <summary>
    /// Reads row 0; getInt("staminaCount") gives 5.
    /// </summary>
    public int getInt(string typeName)
    {
        return getInt(0, typeName);
    }

    public override float getFloat(int num, string typeName)
    {
        return float.Parse(get(num, typeName));
    }
}
