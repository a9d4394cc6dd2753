/*
 * The rows these tests read go into the SQLite data through AddRows: items, deity shop goods, the
 * guild multi-type shop and the dice city module. Each test then pushes replies with Link.Send or
 * Link.SendHeroProperties and reads labels and manager singletons. InCity clears the link so that
 * Expect and Sent see only the test's own requests. Click runs two frames after each notify, so
 * whatever a click starts has run before GetWindow or Expect.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Data.Sqlite;
using UnityEngine;
using Xunit;

// The hero's state that only a reply brings: items deleted and their timers, the deity
// weapons owned, a wing level's extra values, another player's title, a friend's online dot, the
// achievement points, the forms' progress, and the currencies the property replies set (the
// resource bars, an honor-priced buy, the dice city's dice). All through the running game.
[Collection("data")]
public class HeroStateItemsCurrencyTests
{
    /// <summary>
    /// Item ids and the ids of the shop rows that sell two of them; AddRows writes rows under these
    /// ids and the tests send them in replies, so the two must agree.
    /// </summary>
    private const int Hourglass = 4801, OldKey = 4802, Lance = 4803, Glaive = 4804;
    private const int LanceShop = 4811, GlaiveShop = 4812;

    private static HKUIManager Ui
    {
        get { return HKSingletonMonoBehaviour<HKUIManager>.GetInstance(); }
    }

    private static HKSpriteData Hero
    {
        get { return HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data; }
    }

    /// <summary>
    /// Reached through GetWindow, not opened: the menu is taken as already up once the hero is in
    /// the city.
    /// </summary>
    private static HKMenuWindow Menu
    {
        get { return Ui.GetWindow<HKMenuWindow>(HKUIDefine.WindowType.MenuWindow); }
    }

    private static void InCity()
    {
        RunningGame.InCity();
        // Drops any requests already recorded, so a test's first Expect or Sent sees only what the
        // test itself caused.
        Link.Clear();
    }

    private static void Click(Component button)
    {
        UICamera.Notify(button.gameObject, "OnClick", null);
        // Two frames after the notify give what the click started time to run before the test
        // reads windows or requests.
        Link.Frames(2);
    }

    /// <summary>
    /// Rows these tests read: two bag items, two deity weapons of the hero's class in the deity
    /// shop (type 1), the dice city's module, and the guild shop paid in contribution (a row after
    /// those of the hub and menu tests, which give it a red-dot rule only: the last row of an id
    /// stands).
    /// </summary>
    public static void AddRows(SqliteConnection c)
    {
        // Only Hourglass has cycle limits, 7 and 3; Old Key has no des_i18n.
        JoinRows.Row(c, "item_model", "id", Hourglass, "name_i18n", "Hourglass", "des_i18n", "Turns time", "grade", 1, "kind", 1, "use_cycle_limit", 7, "use_cycle_count_limit", 3);
        JoinRows.Row(c, "item_model", "id", OldKey, "name_i18n", "Old Key", "grade", 1, "kind", 1);
        JoinRows.Row(c, "item_model", "id", Lance, "name_i18n", "Sky Lance", "grade", 3, "occupation_limit", 0, "icon", "lance");
        JoinRows.Row(c, "item_model", "id", Glaive, "name_i18n", "Moon Glaive", "grade", 3, "occupation_limit", 0, "icon", "glaive");
        // Both deity rows are type 1 at price 100, and the deity test sends these shop ids, not
        // the item ids.
        JoinRows.Row(c, "shop", "id", LanceShop, "item_id", Lance, "type", 1, "price", 100);
        JoinRows.Row(c, "shop", "id", GlaiveShop, "item_id", Glaive, "type", 1, "price", 100);
        // Keyed by the MallType.Guild value, with GuildMoney as its treasure icon.
        JoinRows.Row(c, "shop_multi_type", "id", (int)HKMallDefine.MallType.Guild, "treasure_icon_id", (int)HKTreaSureDefine.TreaSureType.GuildMoney, "red_point_rule", 1000000);
        // The MiShi module row, named "Lost City", which the dice city test opens from the hub.
        JoinRows.Row(c, "model_open", "model_id", (int)HKModuleDefine.moduleType.MiShi, "model_name_i18n", "Lost City", "show_reward", "", "tip_desc_i18n", "");
    }

    private static List<HKItemViewL> BagRows(HKBagWindow bag)
    {
        // Keeps the grid's active children in transform order, leaving out the one named drawCall,
        // so the names come out in the order the bag shows them.
        return bag.item_grid.transform.Cast<Transform>().Where(t => t.gameObject.activeSelf && t.name != "drawCall").Select(t => t.GetComponent<HKItemViewL>()).ToList();
    }

    [Fact]
    public void ADeletedItemLeavesTheBagAndAnItemsUsesAndCooldownAreTheServers()
    {
        InCity();
        // Layout: a short count of 2, then per item a model id, an int and a byte; Hourglass comes
        // before Old Key, and the bag lists them in that order.
        Link.Send(100714, (short)2, Hourglass, 2, (byte)0, OldKey, 1, (byte)0);
        HKBagWindow bag = Ui.OpenWindow<HKBagWindow>(HKUIDefine.WindowType.BagWindow);
        Assert.Equal(new[] { "Hourglass", "Old Key" }, BagRows(bag).Select(r => r.item_name.text));

        // Deleting Old Key removes it from the role item manager, and the open bag drops its row.
        Link.Send(100716, OldKey);
        HKRoleItemManager items = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance();
        Assert.False(items.Is_had(OldKey));
        Assert.Equal(new[] { "Hourglass" }, BagRows(bag).Select(r => r.item_name.text));

        // Used three times of three this cycle, four days left: locked.
        Link.Send(100717, Hourglass, 3, 4);
        HKItemDataL hourglass = items.GetBagItemByModelId(Hourglass);
        // The bag item for the model now holds the reply's 3 uses and 4 days, and IsCode is true.
        Assert.Equal(3, hourglass.CycleItemUsedTime);
        Assert.Equal(4, hourglass.CycleLasstDays);
        Assert.True(hourglass.IsCode);
        // A long cooldown of an hour and a second: two hours shown; then over.
        Link.Send(100718, Hourglass, 3601000L);
        Assert.Equal(2, hourglass.GetLastShowHour());
        // A zero cooldown ends the CD state.
        Link.Send(100718, Hourglass, 0L);
        Assert.False(hourglass.GetCDState());
        Ui.CloseWindow(HKUIDefine.WindowType.BagWindow);
    }

    [Fact]
    public void TheDeityWeaponsTheServerListsShowAsOwnedInTheRoleInfosDeityList()
    {
        InCity();
        Click(Menu.btnDeityWeapon);
        // The deity window sends 106101 when it opens; Expect consumes that request before the
        // reply.
        Link.Expect(106101);
        // The lance owned, not worn.
        Link.Send(106101, (byte)1, LanceShop, 0);
        // The deity window is closed first, so the list checked below comes from role info; the
        // lance's value is 0, the same as the 0 sent for it.
        Ui.CloseWindow(HKUIDefine.WindowType.DeityWeaponWindow);
        Assert.Equal(0, HKSingletonInst<HKUIRoleInfoViewData>.GetInstance().GetShenBingHasVaule(LanceShop));

        // Clicking the HUD player icon opens role info, and its has-button shows the owned deity
        // weapons in the grid.
        Click(Ui.GetWindow<HKHeroInfoWindow>(HKUIDefine.WindowType.MainHeroInfo).m_playerIconButton.transform);
        HKRoleInfoWindow role = Ui.GetWindow<HKRoleInfoWindow>(HKUIDefine.WindowType.RoleInfoWindow);
        Click(role.roleInfoView.b_shenBingBtn_has);
        HKUIShenBingShopItem[] shown = role.roleInfoView.g_ShenBingGrid.GetComponentsInChildren<HKUIShenBingShopItem>();
        Assert.Equal(new[] { LanceShop }, shown.Select(s => s.ShopId));
        // An owned weapon sent with 0 shows Tip1 in green.
        Assert.Equal(HKI18NDefine.Deity_Weapon_Tip1.ToGreenColor(), shown[0].l_EquipState.text);

        // Worn now, and the glaive owned too: the open list redraws, every weapon shown.
        Link.Send(106101, (byte)2, LanceShop, 1, GlaiveShop, 0);
        shown = role.roleInfoView.g_ShenBingGrid.GetComponentsInChildren<HKUIShenBingShopItem>();
        // Sorted by id before comparing, because only which weapons are shown is checked here.
        Assert.Equal(new[] { LanceShop, GlaiveShop }, shown.Select(s => s.ShopId).OrderBy(i => i));
        // After this reply both rows show Tip3, the glaive included, even though its flag is 0.
        Assert.All(shown, s => Assert.Equal(HKI18NDefine.Deity_Weapon_Tip3.ToGreenColor(), s.l_EquipState.text));
        Ui.CloseWindow(HKUIDefine.WindowType.RoleInfoWindow);
    }

    [Fact]
    public void AWingLevelsExtraValuesAreTheServers()
    {
        InCity();
        // Storm Wing, level 2: attack +40 and +5% of it.
        Link.Send(105409, 33, 2, (short)1, HKPropertyType.攻击力, 40);
        // 105409 carries the flat values and 105410 the percent ones; each is wing id, level, a
        // short count, then key and value pairs.
        Link.Send(105410, 33, 2, (short)1, HKPropertyType.攻击力, 5);
        // Looked up by wing 33 and level 2; the level and both dictionaries come from the two
        // replies.
        HKWingExtraProProperty extra = HKSingletonMonoBehaviour<HKWingDataManager>.GetInstance().GetWingExtraProProperty(33, 2);
        Assert.Equal(2, extra.Level);
        Assert.Equal(new Dictionary<int, int> { { HKPropertyType.攻击力, 40 } }, extra.ExtraProDic);
        Assert.Equal(new Dictionary<int, int> { { HKPropertyType.攻击力, 5 } }, extra.ExtraPercentDic);
    }

    [Fact]
    public void AnotherPlayersTitleIsTheOneTheServerSays()
    {
        InCity();
        HKTitleNetDataManager titles = HKSingletonMonoBehaviour<HKTitleNetDataManager>.GetInstance();
        Link.Send(103502, 9101, 7501);
        Assert.Equal(7501, titles.GetOtherTitleDataByRoleId(9101));
        // A second 103502 for the same role id replaces the title rather than adding one.
        Link.Send(103502, 9101, 7502);
        Assert.Equal(7502, titles.GetOtherTitleDataByRoleId(9101));
    }

    // One player as the friend replies send it (HKFriendInfoCommand.parsePlayerInfoData).
    private static object[] Friend(int id, string name, bool online)
    {
        // Only id, name and the online byte (1 or 0) vary; the other fields are fixed fillers this
        // test does not check.
        return new object[] { id, name, (byte)1, (short)20, "", "", 0, 0, 0, (byte)0, 500L, 0, 0, (byte)0, "", (byte)(online ? 1 : 0), 0L };
    }

    [Fact]
    public void AFriendComingOnlineShowsOnlineInTheFriendList()
    {
        InCity();
        Click(Menu.friendList);
        HKFriendsListWindow window = Ui.GetWindow<HKFriendsListWindow>(HKUIDefine.WindowType.FriendsListsWindow);
        // The request sent when the list opens carries byte 1; the reply below starts with two
        // bytes, 1 and 1, before one friend's fields.
        Assert.Equal(1, Link.Expect(103701).ReadByte());
        Link.Send(103701, new object[] { (byte)1, (byte)1 }.Concat(Friend(9201, "Cid", false)).ToArray());
        // Found by player id, skipping rows that have no data; Single fails if the friend appears
        // twice.
        HKFriendItem row = window.myFriendUI.GetComponentsInChildren<HKFriendItem>().Single(r => r.voData != null && r.voData.player_id == 9201);
        Assert.EndsWith("Offline[-]", row.onLineStateLabel.text);

        Link.Send(103711, 9201, true);
        // Looked up again rather than reused after 103711 marks the friend online; the online row
        // also turns its mask off.
        row = window.myFriendUI.GetComponentsInChildren<HKFriendItem>().Single(r => r.voData != null && r.voData.player_id == 9201);
        Assert.EndsWith("Online[-]", row.onLineStateLabel.text);
        Assert.False(row.onLineStateMask.enabled);
        Ui.CloseWindow(HKUIDefine.WindowType.FriendsListsWindow);
    }

    [Fact]
    public void AchievementPointsTheServerAddsWidenTheTypesProgress()
    {
        InCity();
        HKRoleInfoWindow window = Ui.OpenWindow<HKRoleInfoWindow>(HKUIDefine.WindowType.RoleInfoWindow);
        Click(window.menuItemAchieve);
        // The achievement type with id 1; its total is read first because the reply adds to it.
        HKAchieveTypeDataItem growth = HKSingletonMonoBehaviour<HKAchieveDataManager>.GetInstance().GetAchieveTypeDataList().Single(t => t.TypeId == 1);
        int all = growth.AllAchievePoint;

        // 106004 adds 20 to type 1's total rather than setting the total.
        Link.Send(106004, 1, 20);
        Assert.Equal(all + 20, growth.AllAchievePoint);
        HKUIAchieveTypeItem item = window.achieveView.GetComponentsInChildren<HKUIAchieveTypeItem>().First(i => i.Data == growth);
        // The bar is the points got over the new total, compared to three decimal places.
        Assert.Equal((float)growth.GotAchievePoint / (all + 20), item.AchieveProgress.value, 3);
        Ui.CloseWindow(HKUIDefine.WindowType.RoleInfoWindow);
    }

    [Fact]
    public void AClosedFormsProgressCountsWhatTheServerSays()
    {
        InCity();
        Click(Menu.btnShuangSheng);
        SoulWeakenWindow window = Ui.GetWindow<SoulWeakenWindow>(HKUIDefine.WindowType.TrunedWindowTemp);
        SoulWeakenMainBtnInfo wind = window.g_ListBtns.GetChildList().Select(t => t.GetComponent<SoulWeakenMainBtnInfo>())
            .Single(b => b.curState == HKSpriteDefine.HKPlayerState.Wind);
        // The count of item 8111 already held, which the progress label adds to the server's
        // count.
        int held = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetCountByItemModelId(8111);

        // Two of the five it needs (with the red coats held).
        Link.Send(105013, (byte)HKSpriteDefine.HKPlayerState.Wind, 2);
        Assert.Equal(2, HKSingletonInst<SoulWeakenWindowData>.GetInstance().GetActiveInfo((byte)HKSpriteDefine.HKPlayerState.Wind));
        // With none held, (2 + 0) / 5 is 0.4 and the label shows "40%"; with 3 or more held, Min
        // caps the ratio at 1 and the label shows "100%".
        Assert.Equal(Mathf.FloorToInt(Mathf.Min(1f, (2 + held) / 5f) * 100f) + "%", wind.l_jinDu.text);
        Ui.CloseWindow(HKUIDefine.WindowType.TrunedWindowTemp);
        Ui.CloseWindow(HKUIDefine.WindowType.SoulWeakenInfoWindow);
    }

    [Fact]
    public void APropertyReplySetsEachCurrencyAndTheBarsShowTheEnergyAndTheContribution()
    {
        InCity();
        // Each currency and count by its key, with a value of its own.
        var currencies = new Dictionary<int, HKTreaSureDefine.TreaSureType>
        {
            { HKPropertyType.巅峰币, HKTreaSureDefine.TreaSureType.dianfengbi }, { HKPropertyType.炼狱币, HKTreaSureDefine.TreaSureType.lianyubi },
            { HKPropertyType.佣兵币, HKTreaSureDefine.TreaSureType.Mercen }, { HKPropertyType.密室币, HKTreaSureDefine.TreaSureType.MiShiBi },
            { HKPropertyType.魔晶, HKTreaSureDefine.TreaSureType.MoJing }, { HKPropertyType.爵位币, HKTreaSureDefine.TreaSureType.PeeragMoney },
            { HKPropertyType.远征币, HKTreaSureDefine.TreaSureType.yuanzhengbi }, { HKPropertyType.天梯币, HKTreaSureDefine.TreaSureType.TianTiBi },
            { HKPropertyType.星光石, HKTreaSureDefine.TreaSureType.Xingguang }, { HKPropertyType.勇者币, HKTreaSureDefine.TreaSureType.YongYuBi },
            { HKPropertyType.荣誉, HKTreaSureDefine.TreaSureType.Honor }, { HKPropertyType.体力, HKTreaSureDefine.TreaSureType.SP },
            { HKPropertyType.公会贡献, HKTreaSureDefine.TreaSureType.GuildMoney }, { HKPropertyType.骰子次数, HKTreaSureDefine.TreaSureType.DiceNum },
            { HKPropertyType.赛季积分, HKTreaSureDefine.TreaSureType.SaijiScore }, { HKPropertyType.单挑积分, HKTreaSureDefine.TreaSureType.ValiantIntegral },
            { HKPropertyType.巅峰点数, HKTreaSureDefine.TreaSureType.dianfengdianshu }, { HKPropertyType.远征积分, HKTreaSureDefine.TreaSureType.yuanzhengjifen },
            { HKPropertyType.时空点数, HKTreaSureDefine.TreaSureType.shikongdianshu },
        };
        List<object> fields = new List<object>();
        foreach (int key in currencies.Keys)
        {
            // Each key is sent with the value 100 + key, so no two currencies share a value and
            // any mixed-up mapping fails its assert.
            fields.Add(key);
            fields.Add(100 + key);
        }
        // The energy cap rides in the same reply, at 200.
        fields.Add(HKPropertyType.体力上限);
        fields.Add(200);
        Link.SendHeroProperties(fields.ToArray());
        foreach (var currency in currencies)
        {
            Assert.Equal(100 + currency.Key, CommonTools.GetHaveNum(currency.Value));
        }

        // The city HUD's bar: the energy of its most.
        HKTreaSureItem energy = Ui.GetWindow<HKHeroInfoWindow>(HKUIDefine.WindowType.MainHeroInfo).treaSureManagerWin.GetTreaSureItem(HKTreaSureDefine.TreaSureType.SP);
        // The HUD bar shows energy over its cap, both formatted with CurrencyDisplayRules.
        Assert.Equal(HKNumberUtil.CurrencyDisplayRules(100 + HKPropertyType.体力) + "/" + HKNumberUtil.CurrencyDisplayRules(200), energy.valueLabel.text);
        // 100142 sets a single property: energy becomes 12 and the cap stays at 200.
        Link.Send(100142, HKPropertyType.体力, 12);
        Assert.Equal(HKNumberUtil.CurrencyDisplayRules(12) + "/" + HKNumberUtil.CurrencyDisplayRules(200), energy.valueLabel.text);

        // The guild shop's bar: the contribution. The hero joins a guild, opens its main window
        // (the menu's guild button) and its shop item.
        Link.Send(102201, 79, 1, 2, "Owls", 0, 10, 1, "Hoot", 0);
        Click(Menu.btnGuild);
        HKUIGuildMainWindow main = Ui.GetWindow<HKUIGuildMainWindow>(HKUIDefine.WindowType.GuildMainWindow);
        // The shop button is picked by its module type, not by position.
        Click(main.menuBtns.Single(b => b._moduleType == HKModuleDefine.moduleType.GuildShop));
        CommonMallChildWindow mall = Ui.GetWindow<CommonMallChildWindow>(HKUIDefine.WindowType.MallChildWindow);
        Assert.True(Ui.IsOpen(HKUIDefine.WindowType.MallChildWindow));
        HKTreaSureItem contribution = mall.treaSureManagerWin.GetTreaSureItem(HKTreaSureDefine.TreaSureType.GuildMoney);
        // The contribution bar is formatted with ItemValueFormat_Gold, unlike the energy bar's
        // CurrencyDisplayRules.
        Assert.Equal(HKNumberUtil.ItemValueFormat_Gold(100 + HKPropertyType.公会贡献, false), contribution.valueLabel.text);
        Link.Send(100142, HKPropertyType.公会贡献, 7);
        Assert.Equal(HKNumberUtil.ItemValueFormat_Gold(7, false), contribution.valueLabel.text);
        Ui.CloseWindow(HKUIDefine.WindowType.MallChildWindow);
        Link.Send(102205);
        // After 102205 the guild main window is no longer open.
        Assert.False(Ui.IsOpen(HKUIDefine.WindowType.GuildMainWindow));
    }

    // One good as the shop list sends it (ShopItemModel's fields): id, item, type, price, guild
    // price and level, pay type, limit type, left, order, sale state, discount, rune id, level, odds.
    private static object[] Good(int id, int price, int guildPrice, int payType)
    {
        // Every good sells Hourglass as type 1, with guild level 0, limit type 2 and 5 left; the
        // id doubles as the order, and the rest are zeros.
        return new object[] { id, Hourglass, 1, price, guildPrice, 0, payType, 2, 5, id, 0, 0, 0, 0, 0 };
    }

    private static void Buy(HKJingJiChangShopWindow shop, int id)
    {
        // Finds the good's row by its model id and clicks buy, then after a frame clicks the buy
        // button in the tips window, the step that sends 101803 when there is enough.
        Click(shop.table.GetComponentsInChildren<HKGuildShopItem>().Single(r => r.currModel.id == id).m_BtnBuy);
        Link.Frames(1);
        Click(Ui.GetWindow<HKShopBuyItemTips>(HKUIDefine.WindowType.ShopBuyItemTips).m_BtnBuy);
    }

    [Fact]
    public void TheArenaShopShowsTheHonorAndSellsForHonorOrContributionOnlyWhenThereIsEnough()
    {
        InCity();
        // 300 honor and 40 contribution are set before the shop opens.
        Link.SendHeroProperties(HKPropertyType.荣誉, 300, HKPropertyType.公会贡献, 40);
        Click(Menu.btnTanXian);
        Click(Ui.GetWindow<HKMiJingTanXianWindow>(HKUIDefine.WindowType.TanXianWindow).btn_Shop);
        HKJingJiChangShopWindow shop = Ui.GetWindow<HKJingJiChangShopWindow>(HKUIDefine.WindowType.JingJiChangShopWindow);
        Link.Request ask = Link.Expect(101805);
        // The reply echoes the request's two bytes and lists two goods: 4831 priced 500 with pay
        // type 3, and 4832 with guild price 50 and pay type 1.
        Link.Send(101805, new object[] { ask.ReadByte(), ask.ReadByte(), (short)2 }.Concat(Good(4831, 500, 0, 3)).Concat(Good(4832, 0, 50, 1)).ToArray());
        HKTreaSureItem honor = shop.treasureManager.GetTreaSureItem(HKTreaSureDefine.TreaSureType.Honor);
        Assert.Equal(HKNumberUtil.ItemValueFormat_Gold(300, false), honor.valueLabel.text);

        // 300 honor for a good of 500, 40 contribution for one of 50: both refused.
        Link.Clear();
        Buy(shop, 4831);
        Assert.False(Link.Sent(101803));
        // The tips window is closed after each refused try so the next Buy finds it anew.
        Ui.CloseWindow(HKUIDefine.WindowType.ShopBuyItemTips);
        Buy(shop, 4832);
        // When contribution falls short, the guild price label starts with the red color tag.
        Assert.StartsWith("[ff0000]", Ui.GetWindow<HKShopBuyItemTips>(HKUIDefine.WindowType.ShopBuyItemTips).m_LabelGuildMoneyPrice.text);
        Assert.False(Link.Sent(101803));
        Ui.CloseWindow(HKUIDefine.WindowType.ShopBuyItemTips);

        // 600 honor covers the 500 and 50 contribution meets the 50 exactly, so both buys now send
        // 101803.
        Link.SendHeroProperties(HKPropertyType.荣誉, 600, HKPropertyType.公会贡献, 50);
        Assert.Equal(HKNumberUtil.ItemValueFormat_Gold(600, false), honor.valueLabel.text);
        Buy(shop, 4831);
        Link.Request buy = Link.Expect(101803);
        // The buy request starts with the good's pay type byte, 3, followed by its id.
        Assert.Equal(3, buy.ReadByte());
        Assert.Equal(4831, buy.ReadInt());
        Buy(shop, 4832);
        buy = Link.Expect(101803);
        // The byte is read past unchecked; only the id is compared.
        buy.ReadByte();
        Assert.Equal(4832, buy.ReadInt());
        Ui.CloseWindow(HKUIDefine.WindowType.JingJiChangShopWindow);
        Ui.CloseWindow(HKUIDefine.WindowType.TanXianWindow);
    }

    [Fact]
    public void TheDiceCityShowsTheDiceLeftAndGoesInOnlyWithDiceLeft()
    {
        InCity();
        // Zero dice are set before the hub opens.
        Link.SendHeroProperties(HKPropertyType.骰子次数, 0);
        Click(Menu.btnTanXian);
        HKMiJingTanXianWindow hub = Ui.GetWindow<HKMiJingTanXianWindow>(HKUIDefine.WindowType.TanXianWindow);
        // The lost city entry is found by its module's index in the hub list and notified
        // directly, so the two frames are run here by hand.
        UICamera.Notify(hub.elementList[hub.elementModuleList.IndexOf(HKModuleDefine.moduleType.MiShi)], "OnClick", null);
        Link.Frames(2);
        HKUIQueRomitCityWindow city = Ui.GetWindow<HKUIQueRomitCityWindow>(HKUIDefine.WindowType.QueromitCityWindow);
        Assert.True(Ui.IsOpen(HKUIDefine.WindowType.QueromitCityWindow));
        HKTreaSureItem dice = city.treaSureManagerWin.GetTreaSureItem(HKTreaSureDefine.TreaSureType.DiceNum);
        Assert.Equal(HKNumberUtil.ItemValueFormat_Gold(0, false), dice.valueLabel.text);

        Link.Clear();
        Click(city.B_TiaoZhan);
        // With 0 dice, the challenge button sends nothing.
        Assert.False(Link.Sent(101602));

        // With 3 dice the open bar updates, and the next click sends 101602.
        Link.SendHeroProperties(HKPropertyType.骰子次数, 3);
        Assert.Equal(HKNumberUtil.ItemValueFormat_Gold(3, false), dice.valueLabel.text);
        Click(city.B_TiaoZhan);
        Link.Expect(101602);
        Ui.CloseWindow(HKUIDefine.WindowType.QueromitCityWindow);
        Ui.CloseWindow(HKUIDefine.WindowType.TanXianWindow);
    }
}
