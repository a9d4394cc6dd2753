/*
 * Drives the shop, mall, recharge, privilege, discount-pack and activity windows of the running
 * game from xUnit tests. Windows are opened through the UI manager or an activity hub's tab, and
 * buttons are clicked with UICamera.Notify. The tests check the requests the client writes at Link
 * and the state it keeps after replies are sent back through Link. Each test starts from InCity,
 * which clears Link after the city setup. Tests that change a hero property send the saved value
 * back in a finally block, so later tests in the shared "data" collection find the hero as before.
 * AddRows supplies the data-file rows behind the item names, offers, tiers, specials and
 * privileges checked here.
 */
using System.Collections.Generic;
using GameCoreLib;
using UnityEngine;
using Xunit;

// The mall, shop, recharge and VIP jobs through the running game: windows opened by
// their type or their hub's tab, buttons clicked as the host does, requests read and replies sent
// at the server end.
[Collection("data")]
public class CommerceTests
{
    /// <summary>
    /// Fetched from the singleton on every get, so each use reaches the instance the game holds at
    /// that moment.
    /// </summary>
    private static HKUIManager Ui
    {
        get { return HKSingletonMonoBehaviour<HKUIManager>.GetInstance(); }
    }

    // The running game with the hero in the city.
    private static void InCity()
    {
        RunningGame.InCity();
        // Cleared after the city setup, so requests sent while getting there are not seen by a
        // later Link.Expect or Link.Sent.
        Link.Clear();
    }

    private static void Click(Component button)
    {
        // Sends the same "OnClick" message NGUI's camera sends on a tap, so the button's own
        // handlers run.
        UICamera.Notify(button.gameObject, "OnClick", null);
    }

    /// <summary>
    /// Rows of the data file the commerce tests read: an item sold in the shops, two privileges.
    /// </summary>
    public static void AddRows(Microsoft.Data.Sqlite.SqliteConnection c)
    {
        // Each row is a table name followed by column/value pairs. Item 9001 is the one every good
        // in these tests carries, so "Elixir" is the name the buy tip shows.
        JoinRows.Row(c, "item_model", "id", 9001, "name_i18n", "Elixir", "grade", 2, "kind", 1, "des_i18n", "Heals");
        JoinRows.Row(c, "shop_multi_type", "id", (int)HKMallDefine.MallType.hot, "treasure_icon_id", 1, "red_point_rule", 100000);
        // Offers 601 and 602 are the two the recharge window lists and Offer finds by id. The 6
        // rmb of 601 is the money credited once it is bought.
        JoinRows.Row(c, "recharge_shop", "id", 601, "view_order", 1, "rmb", 6f, "diamond", 60);
        JoinRows.Row(c, "recharge_shop", "id", 602, "view_order", 2, "rmb", 30f, "diamond", 300);
        // Round-2 merge-server tiers. The 300 tier has id 801 and the 100 tier has id 802, and the
        // test expects them listed 802 then 801.
        JoinRows.Row(c, "recharge_addup_hefu", "id", 801, "type", 1, "open_round", 2, "value", 300f, "reward_items", "9001#3", "model_scale", "1", "model_position", "0#0#0", "model_angle", "0#0#0");
        JoinRows.Row(c, "recharge_addup_hefu", "id", 802, "type", 1, "open_round", 2, "value", 100f, "reward_items", "9001#1", "model_scale", "1", "model_position", "0#0#0", "model_angle", "0#0#0");
        // The same two tiers for the open-service list, in round 3.
        JoinRows.Row(c, "recharge_addup", "id", 811, "type", 1, "open_round", 3, "value", 300f, "reward_items", "9001#3", "model_scale", "1", "model_position", "0#0#0", "model_angle", "0#0#0");
        JoinRows.Row(c, "recharge_addup", "id", 812, "type", 1, "open_round", 3, "value", 100f, "reward_items", "9001#1", "model_scale", "1", "model_position", "0#0#0", "model_angle", "0#0#0");
        // Two specials categories; 52 is later sent as already over.
        JoinRows.Row(c, "xianshitehui_type", "id", 51, "name_i18n", "Gems", "bag_discount", 0, "bag_res", "");
        JoinRows.Row(c, "xianshitehui_type", "id", 52, "name_i18n", "Mounts", "bag_discount", 0, "bag_res", "");
        // Both goods belong to category 51; 5102 is the one the reply marks as bought.
        JoinRows.Row(c, "xianshitehui_item", "id", 5101, "type", 51, "occupation", -1, "item_id", 9001, "item_num", 1, "consume_diamond", 100, "discount", 50, "discount_consume_diamond", 50);
        JoinRows.Row(c, "xianshitehui_item", "id", 5102, "type", 51, "occupation", -1, "item_id", 9001, "item_num", 2, "consume_diamond", 200, "discount", 50, "discount_consume_diamond", 100);
        // Privilege 4 is the one the server reports not held.
        JoinRows.Row(c, "super_rights", "id", 1, "name_i18n", "Silver", "recharge_id", 601);
        JoinRows.Row(c, "super_rights", "id", 4, "name_i18n", "Star", "recharge_id", 604, "first_reward", "9001#1");
    }

    [Fact]
    public void ALimitedShopGoodIsBoughtOnTheServerAndTheShopShowsWhatIsLeft()
    {
        InCity();
        // The second good has no limit and only gives the grid a second row.
        ShopItemModel good = new ShopItemModel { id = 31, item_id = 9001, limit_type = 2, limit_LastNum = 5 };
        HKLimitTimeShopWindow shop = Ui.OpenWindow<HKLimitTimeShopWindow>(HKUIDefine.WindowType.LimitTimeShopWindow);
        shop.SetData(new List<ShopItemModel> { good, new ShopItemModel { id = 32, item_id = 9001 } });
        // The first grid child is the row of the first model given to SetData.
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
        // Seven presses from the starting count stop at 5, the number left.
        Assert.Equal("5", tip.inputBuyNum.value);
        // Lowers the count from 5 to 4, the count the request carries.
        Click(tip.m_BtnJian);
        Click(tip.m_BtnBuy);

        // Each read takes the next field, so the checks follow the request's order: a byte, the
        // good's id, then the count.
        Link.Request buy = Link.Expect(101803);
        Assert.Equal(4, buy.ReadByte());
        Assert.Equal(31, buy.ReadInt());
        Assert.Equal(4, buy.ReadInt());
        // The tip closes as soon as the request is sent, before any reply.
        Assert.False(Ui.IsOpen(HKUIDefine.WindowType.ShopBuyItemTips));

        // The row takes the stock from the reply's last field: 5 left, 4 bought, 1 sent back, and
        // limit_LastNum reads 1.
        Link.Send(101803, (byte)4, 31, 1);
        Assert.Equal(1, row.currModel.limit_LastNum);
        Ui.CloseWindow(HKUIDefine.WindowType.LimitTimeShopWindow);
    }

    [Fact]
    public void AGoodSoldFromAVipLevelIsHeldBackBelowThatVipLevel()
    {
        InCity();
        HKSpriteData hero = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data;
        // Saved so the finally block can send the hero's own VIP level back.
        int vip = hero.VipLevel;
        Link.SendHeroProperties(HKPropertyType.VIP等级, 0);
        try
        {
            // Sold from VIP 1 (type 7) to a hero of VIP 0, whatever his level.
            Assert.True(hero.level >= 1);
            HKLimitTimeShopWindow shop = Ui.OpenWindow<HKLimitTimeShopWindow>(HKUIDefine.WindowType.LimitTimeShopWindow);
            shop.SetData(new List<ShopItemModel> { new ShopItemModel { id = 33, item_id = 9001, type = 7, guildLevel = 1, price = 10, pay_type = 2 } });
            Click(shop.item_grid.transform.GetChild(0).GetComponent<HKShopItem>().m_BtnBuy);

            HKShopBuyItemTips tip = Ui.GetWindow<HKShopBuyItemTips>(HKUIDefine.WindowType.ShopBuyItemTips);
            // Below the VIP level the buy button is hidden and the label gives the level needed
            // instead.
            Assert.False(tip.m_BtnBuy.gameObject.activeSelf);
            Assert.Equal("1Lv. Sell", tip.m_LabelBuyOver.text);
        }
        finally
        {
            // The tip is closed before the shop it was opened from.
            Ui.CloseWindow(HKUIDefine.WindowType.ShopBuyItemTips);
            Ui.CloseWindow(HKUIDefine.WindowType.LimitTimeShopWindow);
            Link.SendHeroProperties(HKPropertyType.VIP等级, vip);
        }
    }

    [Fact]
    public void AGoodPaidInHonorShowsItsPriceAffordableToAHeroWithEnoughHonor()
    {
        InCity();
        HKSpriteData hero = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data;
        int honor = hero.currHonor;
        // 500 honor sits between the two prices below, so one row is affordable and the other is
        // not.
        Link.SendHeroProperties(HKPropertyType.荣誉, 500);
        try
        {
            HKLimitTimeShopWindow shop = Ui.OpenWindow<HKLimitTimeShopWindow>(HKUIDefine.WindowType.LimitTimeShopWindow);
            shop.SetData(new List<ShopItemModel> { new ShopItemModel { id = 34, item_id = 9001, price = 100, pay_type = 3 }, new ShopItemModel { id = 35, item_id = 9001, price = 900, pay_type = 3 } });
            // The 100 price, within the 500 honor, carries one colour tag; the 900 price, above
            // it, carries a different one.
            Assert.Equal("[c7e8ef]100", shop.item_grid.transform.GetChild(0).GetComponent<HKShopItem>().m_LabelGoldNum.text);
            Assert.Equal("[ff0000]900", shop.item_grid.transform.GetChild(1).GetComponent<HKShopItem>().m_LabelGoldNum.text);
        }
        finally
        {
            Ui.CloseWindow(HKUIDefine.WindowType.LimitTimeShopWindow);
            Link.SendHeroProperties(HKPropertyType.荣誉, honor);
        }
    }

    [Fact]
    public void ThePrivilegeWindowAsksForThePrivilegesAndTheServerSaysWhichAreHeld()
    {
        InCity();
        Ui.OpenWindow(HKUIDefine.WindowType.SuperTequanWindow);
        // Opening the window is enough to send the request, which has no fields the test reads.
        Link.Expect(107601);
        // Privilege 1 held for 12 more days and claimed today; privilege 4 not held.
        Link.Send(107601, (byte)2, 1, false, (byte)12, true, 4, false, (byte)0, false);

        HKSuperTequanDataManager tequan = HKSingletonMonoBehaviour<HKSuperTequanDataManager>.GetInstance();
        List<table_super_rights> held = tequan.GetHaveSuperRightsList();
        // Only privilege 1 is held, so the list has one entry, with its 12 days left.
        Assert.Single(held);
        Assert.Equal(12, held[0].LastDay);
        Assert.True(tequan.VerifyTeQuanById(1));
        Assert.False(tequan.VerifyTeQuanById(4));
        // Claimed today, so no red dot.
        Assert.False(tequan.isCanShowRedDotById(1));

        // The claim reply of a held privilege not yet claimed marks it claimed.
        Link.Send(107602, 1, false, (byte)12, false);
        Assert.True(tequan.isCanShowRedDotById(1));
        Link.Send(107602, 1, false, (byte)12, true);
        Assert.False(tequan.isCanShowRedDotById(1));
        Ui.CloseWindow(HKUIDefine.WindowType.SuperTequanWindow);
    }

    // The order request (RequestRechargeOrderId's layout) up to the item id, which is returned: the
    // channel ids (none), the SDK version, device and server type as QuickSDK's init gave them when
    // the game started it, and the user the channel SDK logged in last.
    private static int OrderedItem(Link.Request order)
    {
        // The fields are read in the request's order; a misplaced read fails at the first field
        // that differs.
        for (int i = 0; i < 5; i++) Assert.Equal(0, order.ReadInt());
        Assert.Equal(quicksdk.QuickSDK.getInstance().sdkVersion(), order.ReadString());
        Assert.Equal(System.Environment.MachineName, order.ReadString());
        Assert.Equal(System.Environment.MachineName, order.ReadString());
        Assert.Equal(HKApplicationEvent.sdkUserId, order.ReadString());
        // A zero int sits between the login user and the item id.
        Assert.Equal(0, order.ReadInt());
        return order.ReadInt();
    }

    /// <summary>
    /// Returns the grid item whose data carries the id, skipping items with no data; null if none
    /// matches, so a missing offer fails its caller.
    /// </summary>
    private static HKRechargeItem Offer(HKUIRechargeWindow window, int id)
    {
        foreach (HKRechargeItem item in window.grid.GetComponentsInChildren<HKRechargeItem>())
        {
            if (item.myData != null && item.myData.id == id) return item;
        }
        return null;
    }

    [Fact]
    public void AnOfferIsPaidThroughTheChannelAndOnlyTheServersReplyCreditsIt()
    {
        InCity();
        HKUIRechargeManager recharge = HKSingletonMonoBehaviour<HKUIRechargeManager>.GetInstance();
        // The menu's recharge button, clicked as the host clicks.
        UICamera.Notify(Ui.GetWindow<HKMenuWindow>(HKUIDefine.WindowType.MenuWindow).btnRecharg.gameObject, "OnClick", null);
        // Two frames are run before the window is read.
        Link.Frames(2);
        HKUIRechargeWindow window = Ui.GetWindow<HKUIRechargeWindow>(HKUIDefine.WindowType.RechargeWindow);
        // Both offers start with their icon shown, before either is bought.
        Assert.True(Offer(window, 601).icon.gameObject.activeSelf && Offer(window, 602).icon.gameObject.activeSelf);

        // The channel answers unpaid: the wait ends and nothing is credited or asked for.
        UICamera.Notify(Offer(window, 601).gameObject, "OnClick", null);
        Assert.Equal(601, OrderedItem(Link.Expect(103204)));
        // The channel reports unpaid by default, so no record request follows and nothing is
        // credited.
        Link.Send(103207, "Q-1", "60 diamonds", 6f, 1, "order-1");
        Assert.False(Link.Sent(103201));
        Assert.Empty(recharge.hasBuyID);
        Assert.Equal(0, recharge.hasRechargeMoney);

        // Paid: the game asks for its recharge record, and the server's reply is the credit.
        quicksdk.QuickSDK.getInstance().AnswerPaid(true);
        try
        {
            UICamera.Notify(Offer(window, 601).gameObject, "OnClick", null);
            Assert.Equal(601, OrderedItem(Link.Expect(103204)));
            // Creating the order credits nothing.
            Assert.Equal(0, recharge.hasRechargeMoney);
            Link.Send(103207, "Q-2", "60 diamonds", 6f, 1, "order-2");
            Link.Expect(103201);
            // Still 0 after the record request; the credit waits for the server.
            Assert.Equal(0, recharge.hasRechargeMoney);
            // The reply sends a byte, the offer id 601 and the amount 6.
            Link.Send(103201, (byte)1, 601, 6);
        }
        finally
        {
            quicksdk.QuickSDK.getInstance().AnswerPaid(false);
        }
        // Only the reply credited anything: 601 is recorded as bought, 6 is counted, and only 601
        // loses its icon.
        Assert.Equal(new List<int> { 601 }, recharge.hasBuyID);
        Assert.Equal(6, recharge.hasRechargeMoney);
        Assert.False(Offer(window, 601).icon.gameObject.activeSelf);
        Assert.True(Offer(window, 602).icon.gameObject.activeSelf);
        Ui.CloseWindow(HKUIDefine.WindowType.RechargeWindow);
    }

    [Fact]
    public void TheDailyRechargeRepliesSetWhatCanBeClaimed()
    {
        InCity();
        HKDailyRechargeDataManager daily = HKSingletonMonoBehaviour<HKDailyRechargeDataManager>.GetInstance();
        // Round 2, day 3: nothing paid today, so nothing to claim; paid 6, it can be claimed; the
        // claim reply (type 1) marks it claimed.
        Link.Send(103213, 2, 3, 0, 0f);
        Assert.Equal(0, daily.DailyRechargeReceived);
        Assert.Equal(3, daily.DailyRechargeDay);
        Link.Send(103213, 2, 3, 0, 6f);
        // DailyRechargeReceived reads 0 for nothing to claim, 2 for claimable and 1 for claimed.
        Assert.Equal(2, daily.DailyRechargeReceived);
        Link.Send(103213, 2, 3, 1, 6f);
        Assert.Equal(1, daily.DailyRechargeReceived);

        // The treasure: 100 seconds left and 4 entries; joining raises the entries.
        Link.Send(103215, 1, 5, 100, 4);
        Assert.Equal(4, daily.RechargeTreasuerAllNum);
        // The countdown is measured from the time the reply arrived, so a second may have passed
        // by the time it is read.
        Assert.InRange(daily.GetNowCountDown(), 99, 100);
        // The join reply sets the entry count to the value it carries, here from 4 to 5.
        Link.Send(103214, 5);
        Assert.Equal(5, daily.RechargeTreasuerAllNum);
    }

    [Fact]
    public void AMergeServerRechargeTierIsClaimedAndShownClaimed()
    {
        InCity();
        // The merge-server activities: cumulative recharge (type 3) open, round 2.
        Link.Send(109102, (byte)1, 3, (byte)1, 0, "", "", 2);
        HKHeFuHuoDongDataManager hefu = HKSingletonMonoBehaviour<HKHeFuHuoDongDataManager>.GetInstance();
        // Only round-2 rows of the merge-server table are listed, 802 (100) before 801 (300).
        Assert.Equal(new[] { 802, 801 }, hefu.leiChongList.ConvertAll(v => v.id).ToArray());

        // Opens the hub from its menu button, then the cumulative-recharge tab's window.
        HeFuLeiChongWindow window = ActivityHubTests.TabWindow<HeFuLeiChongWindow>(ActivityHubTests.Menu.hefuBtn,
            HKUIDefine.WindowType.HeFuHuoDongWindow, HKModuleDefine.moduleType.HeFu_LeiChong, HKUIDefine.WindowType.HeFuLeiChongWindow);
        // The 100 tier reached (the server's tier states, 108105).
        Link.Send(108105, (short)1, 802, 100f, (byte)HKHeFuRechargeAddUpVo.ProgressState.Completed);
        // The checks read the item component on the window's itemPrefab.
        HKHeFuAddUpItem reached = window.itemPrefab.GetComponent<HKHeFuAddUpItem>();
        Assert.Equal(802, reached.vo.id);
        Assert.True(reached.getBtn.gameObject.activeSelf);

        Click(reached.getBtn);
        // The claim request carries only the tier id.
        Assert.Equal(802, Link.Expect(108107).ReadInt());
        // A reply state of 2 turns the tier Finished; the button hides and the finished mark
        // shows.
        Link.Send(108107, 802, (byte)2);
        Assert.Equal(HKHeFuRechargeAddUpVo.ProgressState.Finished, hefu.GetRechargeAddupById(802).state);
        Assert.False(reached.getBtn.gameObject.activeSelf);
        Assert.True(reached.finishedGo.activeSelf);

        Ui.CloseWindow(HKUIDefine.WindowType.HeFuHuoDongWindow);
    }

    [Fact]
    public void TheOpenServiceListCreatesTheRechargeTiersAndAReachedOneIsClaimed()
    {
        InCity();
        // The open-service activities: cumulative recharge (type 1) open, round 3; the lucky draw (4) closed.
        Link.Send(109101, (byte)2, 1, (byte)1, 0, "", "", 3, 4, (byte)0);
        HKWonderfulActivityDataManager wa = HKSingletonMonoBehaviour<HKWonderfulActivityDataManager>.GetInstance();
        // Round 3 picks the rows of the recharge_addup table, 812 (100) before 811 (300).
        Assert.Equal(new[] { 812, 811 }, wa.leiChongList.ConvertAll(v => v.id).ToArray());
        Assert.True(wa.LeiChong_IsOpen);
        // The second entry, type 4, was sent closed.
        Assert.False(HKSingletonMonoBehaviour<HKOpenServiceActivityDataManager>.GetInstance().IsOpen(HKOpenServiceActivityDefine.type.Xingyunchoujiang));

        HKLeiChongHaoLiWindow window = ActivityHubTests.TabWindow<HKLeiChongHaoLiWindow>(ActivityHubTests.Menu.wonderfActivityBtn,
            HKUIDefine.WindowType.WonderfulActivityWindow, HKModuleDefine.moduleType.WA_LeiChongHaoLi, HKUIDefine.WindowType.WALeiChongHaoLiWindow);
        // The 100 tier reached (the server's tier states, 108101); the 300 tier not.
        Link.Send(108101, (short)1, 812, 100f, (byte)HKRechargeAddUpVo.ProgressState.Completed);
        // Grid children follow the list order: the 100 tier first, then the 300 tier labelled
        // "Class 2".
        HKAddUpItem reached = window.myGrid.transform.GetChild(0).GetComponent<HKAddUpItem>();
        HKAddUpItem notYet = window.myGrid.transform.GetChild(1).GetComponent<HKAddUpItem>();
        Assert.Equal(812, reached.vo.id);
        Assert.Equal("Class 2", notYet.indexLabel.text);
        Assert.True(reached.getBtn.gameObject.activeSelf);

        // The tier not reached is refused at the client.
        Link.Clear();
        Click(notYet.getBtn);
        Assert.False(Link.Sent(108103));
        Click(reached.getBtn);
        Assert.Equal(812, Link.Expect(108103).ReadInt());
        // A reply state of 2 marks the tier Finished, as in the merge-server list.
        Link.Send(108103, 812, (byte)2);
        Assert.Equal(HKRechargeAddUpVo.ProgressState.Finished, wa.GetRechargeAddupById(812).state);
        Assert.False(reached.getBtn.gameObject.activeSelf);
        Assert.True(reached.finishedGo.activeSelf);
        Ui.CloseWindow(HKUIDefine.WindowType.WonderfulActivityWindow);
    }

    [Fact]
    public void TheSpecialsListOpensItsCategoriesAndTheSelectedOneShowsItsGoodsAndWhatWasBought()
    {
        InCity();
        // Category 51 open for an hour, 52 already over: only 51 is listed.
        Link.Send(104401, (byte)2, 51, 3600L, 52, 0L);
        List<HKXianshitehuiTypeItemModel> types = HKSingletonMonoBehaviour<HKXianshitehuiDataManager>.GetInstance().GetXianshitehuiTypeList();
        Assert.Equal(new[] { 51 }, types.ConvertAll(t => t.id).ToArray());
        Assert.Equal("Gems", types[0].TableXianshitehui.name_i18n);

        // The window selects the first category and asks for its goods; 5102 was bought.
        HKUIXianshitehuiWindow window = Ui.OpenWindow<HKUIXianshitehuiWindow>(HKUIDefine.WindowType.XianshitehuiWindow);
        // Opening selects the first listed category and asks for its goods by id.
        Assert.Equal(51, Link.Expect(104402).ReadInt());
        // A reply for a category not shown changes nothing.
        Link.Send(104402, 52, (byte)0);
        Assert.Empty(window.normalGridItem.GetComponentsInChildren<HKUIXianshitehuiItemItem>());
        // The byte counts the bought ids that follow, here just 5102.
        Link.Send(104402, 51, (byte)1, 5102);
        HKUIXianshitehuiItemItem[] goods = window.normalGridItem.GetComponentsInChildren<HKUIXianshitehuiItemItem>();
        // Both goods of category 51 are listed from the table; the bought one shows its
        // bought-over mark instead of the buy button.
        Assert.Equal(new[] { 5101, 5102 }, System.Array.ConvertAll(goods, g => g.currModel.id));
        Assert.True(goods[0].m_BtnBuy.gameObject.activeSelf);
        Assert.False(goods[1].m_BtnBuy.gameObject.activeSelf);
        Assert.True(goods[1].m_BuyOver.gameObject.activeSelf);
        Ui.CloseWindow(HKUIDefine.WindowType.XianshitehuiWindow);
    }

    [Fact]
    public void TheSpecialsWindowReopenedAsksAgainForTheFirstCategorysGoods()
    {
        InCity();
        Link.Send(104401, (byte)1, 51, 3600L);
        Ui.OpenWindow<HKUIXianshitehuiWindow>(HKUIDefine.WindowType.XianshitehuiWindow);
        Assert.Equal(51, Link.Expect(104402).ReadInt());
        Ui.CloseWindow(HKUIDefine.WindowType.XianshitehuiWindow);
        // Cleared so the next Expect can only match a request sent by the second opening.
        Link.Clear();
        Ui.OpenWindow<HKUIXianshitehuiWindow>(HKUIDefine.WindowType.XianshitehuiWindow);
        Assert.Equal(51, Link.Expect(104402).ReadInt());
        Ui.CloseWindow(HKUIDefine.WindowType.XianshitehuiWindow);
    }

    [Fact]
    public void TheDiscountPackShowsItsThreeItemsAndABoughtPackIsClaimed()
    {
        InCity();
        // Bought (state 1), sold as offer 601, three items.
        Link.Send(103206, 1, "601", (byte)3, 9001, 1, 9001, 2, 9001, 5, "9001");
        HKUIYhlbWindow window = Ui.OpenWindow<HKUIYhlbWindow>(HKUIDefine.WindowType.YhlbWindow);
        // Slots with no data read 0; only the first three slots are compared.
        Assert.Equal(new[] { 1, 2, 5 }, System.Array.ConvertAll(window.HKMaterialItems, m => m.data == null ? 0 : m.data.num)[0..3]);
        // A bought pack shows "Claim" as its button title.
        Assert.Equal("Claim", window.ButtonTitle.text);
        Link.Clear();
        window.OnBuy();
        Link.Expect(103202);
        // Claimed (state 2): the window closes.
        Link.Send(103206, 2, "601", (byte)3, 9001, 1, 9001, 2, 9001, 5, "9001");
        Assert.False(Ui.IsOpen(HKUIDefine.WindowType.YhlbWindow));
        // A claimed pack is not asked for again.
        Link.Clear();
        // After state 2 the claim request is no longer sent.
        HKSingletonMonoBehaviour<HKRechargeManager>.GetInstance().OnGet();
        Assert.False(Link.Sent(103202));
    }

    // One hot good as the hot list sends it (C_101801's layout): id, item, prices, sale, stock.
    private static object[] HotGood(int id, short price, int surplus)
    {
        // The price is sent twice and the stock twice, once as an int and once as a short, in the
        // order the hot list carries them.
        return new object[] { id, 9001, price, price, (byte)0, surplus, (short)surplus };
    }

    [Fact]
    public void AHotGoodIsBoughtWithDiamondsUpToWhatTheHeroHas()
    {
        InCity();
        // The hero's diamonds, as the server's hero data gives them.
        var hero = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data;
        int diamonds = hero.Diamond;
        Link.SendHeroProperties(HKPropertyType.钻石, 120);
        try
        {
            // Kept in its own method so the finally block sends the diamonds back whatever fails
            // inside.
            BuyHotGoods();
        }
        finally
        {
            Link.SendHeroProperties(HKPropertyType.钻石, diamonds);
        }
    }

    private static void BuyHotGoods()
    {
        // The mall's first tab is the hot sale (the Player's layout).
        CommonTools.OpenMall(HKMallDefine.MallType.hot);
        HKUIMallWindow window = Ui.GetWindow<HKUIMallWindow>(HKUIDefine.WindowType.MallWindow);
        // Selecting the hot tab sends the list request.
        window.SelectTab(window.menuItems[0]);
        Link.Expect(101801);
        // A byte count of goods, the two goods, then a byte and an int of 3600 closing the list.
        List<object> list = new List<object> { (byte)2 };
        list.AddRange(HotGood(71, 50, 5));
        list.AddRange(HotGood(72, 200, 5));
        list.Add((byte)0);
        list.Add(3600);
        Link.Send(101801, list.ToArray());

        HKUIMallHotItem row = window.mallHot.gridMallItem.transform.GetChild(0).GetComponent<HKUIMallHotItem>();
        Assert.Equal(71, row.GetCurrData().id);
        UICamera.Notify(row.gameObject, "OnClick", null);
        HKUIMallBuyTip tip = Ui.GetWindow<HKUIMallBuyTip>(HKUIDefine.WindowType.MallBuyTip);
        Assert.True(Ui.IsOpen(HKUIDefine.WindowType.MallBuyTip));

        // Three would cost 150: the count stops at the two the 120 diamonds pay for.
        Click(tip.m_BtnMax);
        Assert.Equal("2", tip.inputBuyNum.value);
        Click(tip.m_BtnBuy);
        Link.Request buy = Link.Expect(101802);
        // Mall type, good id, count.
        Assert.Equal((int)HKMallDefine.MallType.hot, buy.ReadByte());
        Assert.Equal(71, buy.ReadInt());
        Assert.Equal(2, buy.ReadInt());

        Link.Send(101802, (byte)HKMallDefine.MallType.hot, 71, (byte)0, 3, (short)3);
        // The row takes the stock the reply sends, 3, which is 5 less the 2 bought.
        Assert.Equal(3, row.GetCurrData().surplusNum);

        // The 200-diamond good is refused: nothing is sent.
        HKUIMallHotItem dear = window.mallHot.gridMallItem.transform.GetChild(1).GetComponent<HKUIMallHotItem>();
        UICamera.Notify(dear.gameObject, "OnClick", null);
        // Cleared after the row click, so only the buy click is checked.
        Link.Clear();
        Click(Ui.GetWindow<HKUIMallBuyTip>(HKUIDefine.WindowType.MallBuyTip).m_BtnBuy);
        Assert.False(Link.Sent(101802));
        // The tip is closed before the mall it was opened from.
        Ui.CloseWindow(HKUIDefine.WindowType.MallBuyTip);
        Ui.CloseWindow(HKUIDefine.WindowType.MallWindow);
    }

    [Fact]
    public void StaminaIsBoughtWithDiamondsAndTheTipCountsThePurchase()
    {
        InCity();
        HKUIDiamondBuyTimeTip tip = Ui.OpenWindow<HKUIDiamondBuyTimeTip>(HKUIDefine.WindowType.DiamondBuyTimeTip);
        // Sp style makes the first tip entry the stamina purchase.
        tip.SetData(HKBuySpConfirmUI.styleTypeDefine.Sp);
        Link.Frames(1);
        HKUIDiamondBuyTimeBase sp = tip.tips[0];
        Click(sp.btnBuy);
        Link.Request buy = Link.Expect(100606);
        // The request carries the style and a count of 1.
        Assert.Equal((int)HKBuySpConfirmUI.styleTypeDefine.Sp, buy.ReadByte());
        Assert.Equal(1, buy.ReadByte());

        // The reply's second field becomes the hero's purchase count for stamina.
        Link.Send(100606, (byte)HKBuySpConfirmUI.styleTypeDefine.Sp, 3);
        Assert.Equal(3, HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.Sp_buyNum);
        tip = Ui.OpenWindow<HKUIDiamondBuyTimeTip>(HKUIDefine.WindowType.DiamondBuyTimeTip);
        tip.SetData(HKBuySpConfirmUI.styleTypeDefine.Sp);
        // A fresh SetData reads the count from the hero data the reply updated.
        Assert.Equal(3, tip.tips[0].currModel.HasBuytimes);
        Ui.CloseWindow(HKUIDefine.WindowType.DiamondBuyTimeTip);
    }
}
