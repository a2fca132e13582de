/*
 * Drives windows through UIManager and clicks. The top bar shows stored currencies and is a Fixed
 * window. Its Return button closes the newest window that is not Fixed, and its stamina add raises
 * StaminaExchange only under a limit. The strategy, unlock and achievement windows fill their
 * widgets from data and tables. Many checks step four frames because these windows close or unlock
 * only after their tweens.
 */
using System.Collections.Generic;
using Core.MVC;
using UnityEngine;
using Xunit;

public class WindowTests
{
    [Fact]
    public void StartShowsTheTopBarWithTheStoredDiamondsAndGold()
    {
        World.Reset();
        // Prefs 50000 and 50001 feed the top bar's Diamond and Gold labels.
        PlayerPrefs.SetInt("50000", 120);
        PlayerPrefs.SetInt("50001", 3400);
        World.Start();
        UITopbar topbar = World.Window<UITopbar>(WindowID.WindowID_TopBar);
        Assert.Equal("120", World.Find<UILabel>(topbar, "topRight/Diamond").text);
        Assert.Equal("3400", World.Find<UILabel>(topbar, "topRight/Gold").text);
        Assert.Equal(UIWindowType.Fixed, topbar.windowData.windowType);
    }

    [Fact]
    public void ReturnClosesTheNewestOpenWindowThatIsNotFixed()
    {
        World.Reset();
        World.Start();
        UITopbar topbar = World.Window<UITopbar>(WindowID.WindowID_TopBar);
        UIManager.GetInstance().ShowWindow(WindowID.WindowID_Strategy, new ShowWindowData { data = 0 });
        // Gold's add opens MoneyExchange over Strategy, so the first Return closes the exchange
        // and leaves Strategy open.
        World.Click(topbar, "topRight/Gold/add");
        Assert.NotNull(World.Window<UIBaseWindow>(WindowID.WindowID_MoneyExchange));
        World.Click(topbar, "topleft/Return");
        Assert.Null(World.Window<UIBaseWindow>(WindowID.WindowID_MoneyExchange));
        Assert.NotNull(World.Window<UIStrategy>(WindowID.WindowID_Strategy));
        World.Click(topbar, "topleft/Return");
        // Strategy closes only after its tween, hence the frames before the check.
        World.Frames(4);
        Assert.Null(World.Window<UIStrategy>(WindowID.WindowID_Strategy));
        // With only the Fixed top bar left, Return closes nothing.
        World.Click(topbar, "topleft/Return");
        Assert.NotNull(World.Window<UITopbar>(WindowID.WindowID_TopBar));
    }

    [Fact]
    public void StaminaAddRaisesTheExchangeOnlyBelowTheMaximum()
    {
        World.Reset();
        World.Start();
        List<object[]> raised = new List<object[]>();
        NotifyManager.AddListener(EventTypes.StaminaExchange, args => raised.Add(args));
        UITopbar topbar = World.Window<UITopbar>(WindowID.WindowID_TopBar);
        // With 55001 at 20 the add raises nothing. Once 55000 is 1, it raises one event carrying
        // 5.
        PlayerPrefs.SetInt("55001", 20);
        World.Click(topbar, "topRight/Stamina/add");
        Assert.Empty(raised);
        PlayerPrefs.SetInt("55000", 1);
        World.Click(topbar, "topRight/Stamina/add");
        Assert.Equal(new object[] { 5 }, Assert.Single(raised));
    }

    [Fact]
    public void StrategyShowsThePagesOfItsDataAndUnlocksAfterItsTween()
    {
        World.Reset();
        // Data 2 selects the third page, whose sprites are named strategy_03 and strategy03.
        UIManager.GetInstance().ShowWindow(WindowID.WindowID_Strategy, new ShowWindowData { data = 2 });
        UIStrategy strategy = World.Window<UIStrategy>(WindowID.WindowID_Strategy);
        Assert.Equal("strategy_03", World.Find<UISprite>(strategy, "text").spriteName);
        Assert.Equal("strategy03", World.Find<UISprite>(strategy, "view").spriteName);
        // IsLock is true while the opening tween runs and clears after 4 frames. close sets it
        // again, and the window is gone only once 4 frames have passed in total.
        Assert.True(strategy.IsLock);
        World.Frames(4);
        Assert.False(strategy.IsLock);
        World.Click(strategy, "close");
        Assert.True(strategy.IsLock);
        World.Frames(1);
        Assert.NotNull(World.Window<UIStrategy>(WindowID.WindowID_Strategy));
        World.Frames(3);
        Assert.Null(World.Window<UIStrategy>(WindowID.WindowID_Strategy));
        Assert.False(strategy.IsLock);
    }

    [Fact]
    public void UnlockShowsTheUnitAndItsButtonOpensTheResult()
    {
        World.Reset();
        UIManager.GetInstance().ShowWindow(WindowID.WindowID_Unlock);
        UIUnlock unlock = World.Window<UIUnlock>(WindowID.WindowID_Unlock);
        // SetIcon looks up unit 10010003 and fills the icon, name and description, plus the stats
        // life 160, attack 16 and defense 2.
        unlock.SetIcon("10010003");
        Assert.Equal("UI_Icon_Bear2", World.Find<UISprite>(unlock, "Icon").spriteName);
        Assert.Equal("哈迪熊", World.Find<UILabel>(unlock, "mingzi/Label").text);
        Assert.Equal("哈迪熊:高防御高杀伤，擅长近身重击，攻击速度较慢。", World.Find<UILabel>(unlock, "Left/description").text);
        Assert.Equal("160", World.Find<UILabel>(unlock, "Left/life/num").text);
        Assert.Equal("16", World.Find<UILabel>(unlock, "Left/attack/num").text);
        Assert.Equal("2", World.Find<UILabel>(unlock, "Left/defense/num").text);
        World.Frames(4);
        // The button opens the Result window at once, and Unlock closes after its tween.
        World.Click(unlock, "Button");
        Assert.NotNull(World.Window<UIBaseWindow>(WindowID.WindowID_Result));
        World.Frames(4);
        Assert.Null(World.Window<UIUnlock>(WindowID.WindowID_Unlock));
    }

    [Fact]
    public void AchievementItemShowsItsRow()
    {
        World.Reset();
        // The AchvItem prefab is instantiated on its own. Init with row (2, 3) fills the
        // description and target labels.
        AchvItem item = ((GameObject)Object.Instantiate(Resources.Load("UI/AchvItem"))).GetComponent<AchvItem>();
        item.Init(CsvDoubleKeyManager.Instance.GetData<TemplateAchievement>(2, 3));
        Assert.Equal("累计获得1000金币", item.lblDiscribe.text);
        Assert.Equal("1000", item.lblTarget.text);
    }
}
