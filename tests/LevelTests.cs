/*
 * Exercises LevelManager's stored level progress, its map unlock checks and the background
 * material chooser, each on a freshly reset World. The first test sets the static
 * UILevelWindow.isGeneral to false to reach the second mode. It restores the flag in finally so
 * that later tests see the default mode.
 */
using UnityEngine;
using Xunit;

public class LevelTests
{
    [Fact]
    public void ProgressOnlyRisesPerModeAndPassLevelAdvancesFromTheFrontier()
    {
        World.Reset();
        LevelManager levels = ToolSingleton<LevelManager>.Instance;
        levels.ActiveLevel = 5;
        // Lowering ActiveLevel after raising it leaves the stored prefs value at 5, so progress in
        // this mode only rises.
        levels.ActiveLevel = 3;
        Assert.Equal(5, PlayerPrefs.GetInt("AC_Small_Level"));
        levels.SelSmallLevel = 2;
        // Passing level 2 while the frontier is 5 leaves ActiveLevel unchanged. Only passing the
        // frontier itself moves it on, from 5 to 6.
        levels.PassLevel();
        Assert.Equal(5, levels.ActiveLevel);
        levels.SelSmallLevel = 5;
        levels.PassLevel();
        Assert.Equal(6, levels.ActiveLevel);
        UILevelWindow.isGeneral = false;
        try
        {
            // With isGeneral false, ActiveLevel reads the other mode's progress, which starts at 0
            // and is kept apart from the 6 reached above.
            Assert.Equal(0, levels.ActiveLevel);
            levels.SelSmallLevel = 0;
            levels.PassLevel();
            Assert.Equal(1, PlayerPrefs.GetInt("Difficult_Level"));
            levels.ActiveLevel = 79;
            levels.SelSmallLevel = 79;
            levels.PassLevel();
            // Passing 79 leaves ActiveLevel at 79. GetNormalAcLevel still reports the first mode's
            // 6.
            Assert.Equal(79, levels.ActiveLevel);
            Assert.Equal(6, levels.GetNormalAcLevel());
        }
        finally
        {
            UILevelWindow.isGeneral = true;
        }
    }

    [Fact]
    public void MapUnlockChecksItsConditions()
    {
        World.Reset();
        LevelManager levels = ToolSingleton<LevelManager>.Instance;
        // An unknown map id gives false, and map 5001 is unlocked with no prefs set at all.
        Assert.False(levels.UnlockCondition(9999));
        Assert.True(levels.UnlockCondition(5001));
        Assert.False(levels.UnlockCondition(5003));
        // Map 5003 opens once the prefs key 10010003level holds 2.
        PlayerPrefs.SetInt("10010003level", 2);
        Assert.True(levels.UnlockCondition(5003));
        PlayerPrefs.SetInt("10010002level", 3);
        levels.ActiveLevel = 2;
        // Map 5002 combines ActiveLevel, the keys 0 to 3 and 10010002level. Raising key 2 from 1
        // to 2 unlocks it, and dropping 10010002level from 3 to 2 locks it again.
        PlayerPrefs.SetInt("0", 2);
        PlayerPrefs.SetInt("1", 2);
        PlayerPrefs.SetInt("2", 1);
        PlayerPrefs.SetInt("3", 3);
        Assert.False(levels.UnlockCondition(5002));
        PlayerPrefs.SetInt("2", 2);
        Assert.True(levels.UnlockCondition(5002));
        PlayerPrefs.SetInt("10010002level", 2);
        Assert.False(levels.UnlockCondition(5002));
    }

    [Fact]
    public void BackgroundTakesTheMaterialOfTheSelectedLevelsBlock()
    {
        World.Reset();
        GameObject far = new GameObject("Far");
        far.AddComponent<Renderer>();
        Material[] materials = { new Material(), new Material(), new Material() };
        ToolSingleton<LevelManager>.Instance.SelSmallLevel = 15;
        GameObject background = new GameObject("BackGround");
        // The object starts inactive so that materials is assigned before the component activates.
        // One frame later the Far renderer holds the chosen material.
        background.SetActive(false);
        background.AddComponent<ManagerBackGroundMaterial>().materials = materials;
        background.SetActive(true);
        World.Frames(1);
        Assert.Same(materials[1], far.renderer.material);
        // Selected level 15 picks index 1 and level 45 picks index 2. ChangeMaterial applies the
        // new choice without another frame.
        ToolSingleton<LevelManager>.Instance.SelSmallLevel = 45;
        ManagerBackGroundMaterial.Instance.ChangeMaterial();
        Assert.Same(materials[2], far.renderer.material);
    }
}
