/*
 * Drives the shop through UI clicks on a started World. The helpers open the shop from the top
 * bar's diamond button, find tabs by item id, list the item cells that are active, and read labels
 * from the open message box. Buying with diamonds takes effect at once. Buying with money only
 * prints an SDK Pay line and waits for Msg.OnPayBack, so those tests check prefs and labels both
 * before and after that call.
 */
using System.Collections.Generic;
using Core.MVC;
using UnityEngine;
using Xunit;

public class ShopTests
{
    private static UIShop OpenShop()
    {
        World.Click(World.Window<UITopbar>(WindowID.WindowID_TopBar), "topRight/Diamond/button");
        // The shop window appears over several frames, so four frames run before it is looked up.
        World.Frames(4);
        return World.Window<UIShop>(WindowID.WindowID_Shop);
    }

    private static Transform Tab(UIShop shop, int itemId)
    {
        // Tabs are matched by ShopTab.GetItemId. The helper returns null when no tab carries that
        // id.
        foreach (Transform tab in World.Find<UIGrid>(shop, "Center/Scroll View/Grid").transform)
        {
            if (tab.GetComponent<ShopTab>().GetItemId == itemId)
            {
                return tab;
            }
        }
        return null;
    }

    private static List<ShopItem> ShownItems(UIShop shop)
    {
        List<ShopItem> items = new List<ShopItem>();
        foreach (Transform item in World.Find<UIGrid>(shop, "Center/ItemGrid").transform)
        {
            // Only active cells are counted, so the list follows the current tab: 4 cells for
            // diamonds and 2 for item 60001.
            if (item.gameObject.activeSelf)
            {
                items.Add(item.GetComponent<ShopItem>());
            }
        }
        return items;
    }

    private static string Box(string path)
    {
        // Returns null when no message box exists, which the tests use to check that the box
        // closed.
        GameObject box = GameObject.Find("MessageBox(Clone)");
        return box == null ? null : World.Find<UILabel>(box.transform, path).text;
    }

    [Fact]
    public void DiamondButtonOpensTheShopOnTheDiamondsTab()
    {
        World.Reset();
        World.Start();
        UIShop shop = OpenShop();
        Assert.Equal(3, World.Find<UIGrid>(shop, "Center/Scroll View/Grid").transform.childCount);
        Assert.True(Tab(shop, 50000).Find("select").gameObject.activeSelf);
        List<ShopItem> items = ShownItems(shop);
        // These count and price pairs come from the 50000 row's count string,
        // 60;6;130;12;280;25;600;50, which StartTests reads.
        Assert.Equal(new[] { 60, 130, 280, 600 }, items.ConvertAll(i => i.GetItemCount()));
        Assert.Equal(new[] { 6, 12, 25, 50 }, items.ConvertAll(i => i.GetMoney()));
        Assert.Equal("钻石可以购买金币和道具", World.Find<UILabel>(shop, "Center/explain").text);
        // Selecting another tab deselects the diamonds tab and fills the grid with that tab's
        // items, which are priced in diamonds.
        Tab(shop, 60001).gameObject.SendMessage("OnClick");
        Assert.False(Tab(shop, 50000).Find("select").gameObject.activeSelf);
        Assert.Equal(new[] { 1, 5 }, ShownItems(shop).ConvertAll(i => i.GetItemCount()));
        Assert.Equal(MoneyType.MT_Diamond, ShownItems(shop)[0].GetMoneyType());
        Assert.Equal("炸弹道具可在战斗中使用", World.Find<UILabel>(shop, "Center/explain").text);
    }

    [Fact]
    public void BuyingWithDiamondsAddsTheItemsOrAsksToBuyDiamonds()
    {
        World.Reset();
        // The test starts with 100 diamonds. The second 60001 cell gives 5 items and leaves 55,
        // and the DiamondChange event carries 45, false, 60001 and 5, where 45 matches 100 minus
        // 55.
        PlayerPrefs.SetInt("50000", 100);
        World.Start();
        List<object[]> raised = new List<object[]>();
        NotifyManager.AddListener(EventTypes.DiamondChange, args => raised.Add(args));
        UIManager.GetInstance().ShowWindow(WindowID.WindowID_Game);
        UIShop shop = OpenShop();
        Tab(shop, 60001).gameObject.SendMessage("OnClick");
        ShownItems(shop)[1].gameObject.SendMessage("OnClick");
        Assert.Equal(5, PlayerPrefs.GetInt("60001"));
        Assert.Equal(55, PlayerPrefs.GetInt("50000"));
        // One purchase updates every view at once: the prefs, the top bar, both tab counts and the
        // game window's item label.
        Assert.Equal("55", World.Find<UILabel>(World.Window<UITopbar>(WindowID.WindowID_TopBar), "topRight/Diamond").text);
        Assert.Equal("5", Tab(shop, 60001).Find("count").GetComponent<UILabel>().text);
        Assert.Equal("55", Tab(shop, 50000).Find("count").GetComponent<UILabel>().text);
        Assert.Equal(new object[] { 45, false, 60001, 5 }, Assert.Single(raised));
        Assert.Equal("5", World.Find<UILabel>(World.Window<UIGame>(WindowID.WindowID_Game), "itemTable/60001").text);

        // The first of these buys takes 55 down to 10. The second finds 10 too few and opens the
        // message box instead of buying.
        ShownItems(shop)[1].gameObject.SendMessage("OnClick");
        ShownItems(shop)[1].gameObject.SendMessage("OnClick");
        Assert.Equal(10, PlayerPrefs.GetInt("50000"));
        Assert.Equal("没有足够的钻石，\n是否要去购买钻石。", Box("text"));
        // btn2 closes the box with no change. Pressing btn1 on the next box also closes it, after
        // which the grid shows 4 cells as on the diamonds tab, with the 10 diamonds unchanged.
        World.Click(GameObject.Find("MessageBox(Clone)").transform, "btn2");
        Assert.Null(Box("text"));
        ShownItems(shop)[1].gameObject.SendMessage("OnClick");
        Assert.Equal("是", Box("btn1/Label"));
        World.Click(GameObject.Find("MessageBox(Clone)").transform, "btn1");
        Assert.Null(Box("text"));
        Assert.Equal(4, ShownItems(shop).Count);
        Assert.Equal(10, PlayerPrefs.GetInt("50000"));
    }

    [Fact]
    public void DiamondsBoughtWithMoneyComeOnlyWithTheSdksPayBack()
    {
        World.Reset();
        World.Start();
        UIShop shop = OpenShop();
        // On the diamonds tab the second cell offers 130 diamonds for 12.
        ShownItems(shop)[1].gameObject.SendMessage("OnClick");
        Assert.Equal("是否花费人民币12元购买130颗钻石", Box("text"));
        Assert.Equal("钻石130颗", Box("title"));
        // Confirming only prints the SDK Pay line with code 002, price and count. The diamond pref
        // stays 0 until a pay back arrives.
        string output = NativeOutput.Capture(() => World.Click(GameObject.Find("MessageBox(Clone)").transform, "btn1"));
        Assert.Contains("SDK Pay 002 12 130: not paid", output);
        Assert.Equal(0, PlayerPrefs.GetInt("50000"));
        Assert.Null(Box("text"));

        // OnPayBack("0") credits the pending 130 and updates the top bar. It also prints PayStat
        // and, on this first purchase, opens the first-recharge window.
        output = NativeOutput.Capture(() => Msg.Instance.OnPayBack("0"));
        Assert.Equal(130, PlayerPrefs.GetInt("50000"));
        Assert.Equal("130", World.Find<UILabel>(World.Window<UITopbar>(WindowID.WindowID_TopBar), "topRight/Diamond").text);
        Assert.Contains("SDK PayStat 12 130", output);
        Assert.NotNull(World.Window<UIBaseWindow>(WindowID.WindowID_FirstRecharge));
        UIManager.GetInstance().HideWindow(WindowID.WindowID_FirstRecharge);

        ShownItems(shop)[0].gameObject.SendMessage("OnClick");
        World.Click(GameObject.Find("MessageBox(Clone)").transform, "btn1");
        // A pay back of "1" credits nothing. A following "0" still credits the pending 60, giving
        // 190, and the first-recharge window does not open again.
        Msg.Instance.OnPayBack("1");
        Assert.Equal(130, PlayerPrefs.GetInt("50000"));
        Msg.Instance.OnPayBack("0");
        Assert.Equal(190, PlayerPrefs.GetInt("50000"));
        Assert.Null(World.Window<UIBaseWindow>(WindowID.WindowID_FirstRecharge));
    }

    [Fact]
    public void VipIsBoughtOnceAndOnlyWithTheSdksPayBack()
    {
        World.Reset();
        World.Start();
        UIManager.GetInstance().ShowWindow(WindowID.WindowID_Game);
        ToolSingleton<ManagerGameState>.Instance.NextState = GameState.GS_Select_AttackItem;
        UIManager.GetInstance().ShowWindow(WindowID.WindowID_VipPanel);
        World.Frames(4);
        UIVipPanel panel = World.Window<UIVipPanel>(WindowID.WindowID_VipPanel);
        Assert.True(World.Find<UIButton>(panel, "recharge").isEnabled);
        // The recharge button is enabled before purchase, and clicking it asks for confirmation of
        // the 8 payment.
        World.Click(panel, "recharge");
        Assert.Equal("是否花费人民币8元购买VIP特权", Box("text"));
        string output = NativeOutput.Capture(() => World.Click(GameObject.Find("MessageBox(Clone)").transform, "btn1"));
        // The VIP payment prints code 005 with a count of 0 and leaves the VIP pref at 0 until the
        // pay back.
        Assert.Contains("SDK Pay 005 8 0: not paid", output);
        Assert.Equal(0, PlayerPrefs.GetInt("VIP"));

        // The pay back sets VIP to 1 and shows a box with a single button. It also hides the game
        // window's vipLock, shows vipItem, and the panel closes within 4 frames.
        output = NativeOutput.Capture(() => Msg.Instance.OnPayBack("0"));
        Assert.Equal(1, PlayerPrefs.GetInt("VIP"));
        Assert.Contains("SDK PayStat 8 0", output);
        Assert.Equal("知道了", Box("btn1/Label"));
        Assert.False(GameObject.Find("MessageBox(Clone)").transform.Find("btn2").gameObject.activeSelf);
        UIGame game = World.Window<UIGame>(WindowID.WindowID_Game);
        Assert.False(World.Find<Transform>(game, "itemSelect/vipLock").gameObject.activeSelf);
        Assert.True(World.Find<Transform>(game, "itemTable/vipItem").gameObject.activeSelf);
        World.Frames(4);
        Assert.Null(World.Window<UIVipPanel>(WindowID.WindowID_VipPanel));

        // Reopened after purchase, the panel's recharge button is disabled, so clicking it opens
        // no box.
        UIManager.GetInstance().ShowWindow(WindowID.WindowID_VipPanel);
        Assert.False(World.Find<UIButton>(panel, "recharge").isEnabled);
        UIManager.GetInstance().CloseMessageBox();
        World.Click(panel, "recharge");
        Assert.Null(Box("text"));
    }
}
