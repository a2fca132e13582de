/*
 * Tracks level progress in PlayerPrefs, with one saved key per mode chosen by
 * UILevelWindow.IsGeneral(). It also decides whether a map's unlock conditions are met.
 */
using UnityEngine;

public class LevelManager : ToolSingleton<LevelManager>
{
    private int mSmallLevel = 0;
    private int maxlevel = 79;
    public override void Awake()
    {
        base.Awake();
    }
    public int ActiveLevel
    {
        get
        {
            if (UILevelWindow.IsGeneral())
                return PlayerPrefs.GetInt("AC_Small_Level", 0);
            return PlayerPrefs.GetInt("Difficult_Level", 0);
        }
        // The setter only ever raises the saved value, and a lower value is ignored.
        set
        {
            if (UILevelWindow.IsGeneral())
            {
                if (value > PlayerPrefs.GetInt("AC_Small_Level", 0))
                {
                    PlayerPrefs.SetInt("AC_Small_Level", value);
                }
            }
            else
            {
                if (value > PlayerPrefs.GetInt("Difficult_Level", 0))
                {
                    PlayerPrefs.SetInt("Difficult_Level", value);
                }

            }
        }
    }
    public int GetNormalAcLevel()
    {
        return PlayerPrefs.GetInt("AC_Small_Level", 0);
    }
    public int SelSmallLevel
    {
        get { return mSmallLevel; }
        set
        {
            mSmallLevel = value;
        }
    }
    public int GetMaxLevel()
    {
        return maxlevel;
    }
    public void PassLevel()
    {
        // Unlocks the next level only when the selected level is at or past the highest unlocked
        // one and below maxlevel. With ActiveLevel 5, selecting 5 saves 6, selecting 3 changes
        // nothing, and selecting 79 never saves 80.
        if (SelSmallLevel >= ActiveLevel && SelSmallLevel < maxlevel)
        {
            if (UILevelWindow.IsGeneral() == false && SelSmallLevel < PlayerPrefs.GetInt("AC_Small_Level", 0))
            {
                ActiveLevel = SelSmallLevel + 1;
            }
            else
            {
                ActiveLevel = SelSmallLevel + 1;
            }
        }
    }

    //解锁条件
    public bool UnlockCondition(int mapid)
    {
        TemplateCastleMap templateCastleMap = CsvManager.Instance.GetData<TemplateCastleMap>(mapid.ToString());
        if (templateCastleMap == null)
        {
            return false;
        }
        //解锁条件1
        if (templateCastleMap.condition1 != string.Empty)
        {
            // condition1 has the form name;required and needs PlayerPrefs name+"level", default 1,
            // to be at least required.
            string[] s = templateCastleMap.condition1.Split(';');
            if (int.Parse(s[1]) > PlayerPrefs.GetInt(s[0] + "level", 1))
            {
                return false;
            }
        }
        //解锁条件2
        if (templateCastleMap.condition2 != string.Empty)
        {
            int num = 0;
            // Sums the values saved under keys "0" up to ActiveLevel inclusive. Values 3, 2 and 1
            // for levels 0 to 2 give 6, which meets a condition2 of 5.
            for (int i = 0; i <= ToolSingleton<LevelManager>.Instance.ActiveLevel; i++)
            {
                num += PlayerPrefs.GetInt(i.ToString(), 0);
            }
            if (num < int.Parse(templateCastleMap.condition2))
            {
                return false;
            }
        }

        return true;
    }
}
