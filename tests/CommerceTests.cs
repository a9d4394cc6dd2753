using System.Collections.Generic;
using GameCoreLib;
using UnityEngine;
using Xunit;

// The mall, shop, recharge and VIP jobs (J077-J085) through the running game: windows opened by
// their type, buttons clicked as the host does, requests read and replies sent at the server end.
[Collection("data")]
public class CommerceTests
{
    private static HKUIManager Ui
    {
        get { return HKSingletonMonoBehaviour<HKUIManager>.GetInstance(); }
    }

    // The running game with the hero in the city (until RunningGame.InCity lands: the login state
    // and the server end connected).
    private static void InCity()
    {
        Assert.Contains("HKAppLoginState", RunningGame.Log);
        Link.Connect();
        Link.Clear();
    }

    private static void Click(Component button)
    {
        UICamera.Notify(button.gameObject, "OnClick", null);
    }

    /// <summary>
    /// Rows of the data file the commerce tests read: an item sold in the shops, two privileges.
    /// </summary>
    public static void AddRows(Microsoft.Data.Sqlite.SqliteConnection c)
    {
        JoinRows.Row(c, "item_model", "id", 9001, "name_i18n", "Elixir", "grade", 2, "kind", 1, "des_i18n", "Heals");
        JoinRows.Row(c, "super_rights", "id", 1, "name_i18n", "Silver", "recharge_id", 601);
        JoinRows.Row(c, "super_rights", "id", 4, "name_i18n", "Star", "recharge_id", 604, "first_reward", "9001#1");
    }

    [Fact]
    public void J078_ALimitedShopGoodIsBoughtOnTheServerAndTheShopShowsWhatIsLeft()
    {
        InCity();
        ShopItemModel good = new ShopItemModel { id = 31, item_id = 9001, limit_type = 2, limit_LastNum = 5 };
        HKLimitTimeShopWindow shop = Ui.OpenWindow<HKLimitTimeShopWindow>(HKUIDefine.WindowType.LimitTimeShopWindow);
        shop.SetData(new List<ShopItemModel> { good, new ShopItemModel { id = 32, item_id = 9001 } });
        HKShopItem row = shop.item_grid.transform.GetChild(0).GetComponent<HKShopItem>();
        Click(row.m_BtnBuy);

        HKShopBuyItemTips tip = Ui.GetWindow<HKShopBuyItemTips>(HKUIDefine.WindowType.ShopBuyItemTips);
        Assert.True(Ui.IsOpen(HKUIDefine.WindowType.ShopBuyItemTips));
        Assert.Equal("Elixir", tip.m_LabelName.text);
        Link.Frames(1);
        // More than is left can't be asked for: the count stops at the five left.
        for (int i = 0; i < 7; i++)
        {
            Click(tip.m_BtnAdd);
        }
        Assert.Equal("5", tip.inputBuyNum.value);
        Click(tip.m_BtnJian);
        Click(tip.m_BtnBuy);

        Link.Request buy = Link.Expect(101803);
        Assert.Equal(4, buy.ReadByte());
        Assert.Equal(31, buy.ReadInt());
        Assert.Equal(4, buy.ReadInt());
        Assert.False(Ui.IsOpen(HKUIDefine.WindowType.ShopBuyItemTips));

        Link.Send(101803, (byte)4, 31, 1);
        Assert.Equal(1, row.currModel.limit_LastNum);
        Ui.CloseWindow(HKUIDefine.WindowType.LimitTimeShopWindow);
    }

    [Fact]
    public void J080_ThePrivilegeWindowAsksForThePrivilegesAndTheServerSaysWhichAreHeld()
    {
        InCity();
        Ui.OpenWindow(HKUIDefine.WindowType.SuperTequanWindow);
        Link.Expect(107601);
        // Privilege 1 held for 12 more days and claimed today; privilege 4 not held.
        Link.Send(107601, (byte)2, 1, false, (byte)12, true, 4, false, (byte)0, false);

        HKSuperTequanDataManager tequan = HKSingletonMonoBehaviour<HKSuperTequanDataManager>.GetInstance();
        List<table_super_rights> held = tequan.GetHaveSuperRightsList();
        Assert.Single(held);
        Assert.Equal(12, held[0].LastDay);
        Assert.True(tequan.VerifyTeQuanById(1));
        Assert.False(tequan.VerifyTeQuanById(4));
        Assert.False(tequan.isCanShowRedDotById(1));

        // The claim reply of a held privilege not yet claimed marks it claimed.
        Link.Send(107602, 1, false, (byte)12, false);
        Assert.True(tequan.isCanShowRedDotById(1));
        Link.Send(107602, 1, false, (byte)12, true);
        Assert.False(tequan.isCanShowRedDotById(1));
        Ui.CloseWindow(HKUIDefine.WindowType.SuperTequanWindow);
    }
}
