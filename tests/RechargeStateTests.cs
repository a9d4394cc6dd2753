using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The recharge activities' state from the server, through the running game: the daily
// gift window, the merge-server hub and the wonderful hub's recharge tiers and daily
// rebate, each reached from its menu button and tab, its state sent as the server's
// replies, its claims read at the server end.
[Collection("data")]
public class RechargeStateTests
{
    private static HKUIManager Ui
    {
        get { return HKSingletonMonoBehaviour<HKUIManager>.GetInstance(); }
    }

    private static HKMenuWindow Menu
    {
        get { return ActivityHubTests.Menu; }
    }

    private static void Click(Component button)
    {
        UICamera.Notify(button.gameObject, "OnClick", null);
        Link.Frames(2);
    }

    /// <summary>
    /// Rows of the data file: the daily gift's every-day big gift (shop row 47, goods type 2, with its
    /// pack of round 1, day 1), recharge-day tiers (100 and 300), team-recharge tier
    /// (5 players) and super exchange (gold 10, twice, privilege 1) of day 1, round 1; the
    /// merge-server super exchange (day 2, round 1) and consecutive recharge (round 3, 1 to 3 days of
    /// 60 diamonds); the cumulative recharge tiers of round 4 (wonderful 100 and 300, merge-server
    /// 100); the wonderful beginner consecutive recharge (1 and 2 days); three rebate days, each with
    /// a box; and a seven-day login day.
    /// </summary>
    public static void AddRows(Microsoft.Data.Sqlite.SqliteConnection c)
    {
        JoinRows.Row(c, "recharge_shop", "id", 47, "channel_id", "default", "goods_type", 2, "name_i18n", "Big gift", "des_i18n", "", "rmb", 6f, "items", "");
        JoinRows.Row(c, "recharge_shop_gift_items", "round", 1, "round_day", 1, "gift_id", 47, "items", "9001#1");
        JoinRows.Row(c, "recharge_day", "id", 4701, "day", 1, "round", 1, "level", 100, "reward_items", "");
        JoinRows.Row(c, "recharge_day", "id", 4702, "day", 1, "round", 1, "level", 300, "reward_items", "");
        JoinRows.Row(c, "team_recharge", "id", 4711, "day", 1, "round", 1, "num", 5, "recharge_level", 6, "get_recharge", 0, "reward_item", "");
        JoinRows.Row(c, "super_exchange", "id", 4721, "day", 1, "round", 1, "tequan_type", 1, "coin_type", 15, "coin_num", 10, "num", 2, "show_item_id", 9001, "reward_items", "");
        JoinRows.Row(c, "super_exchange_hefu", "id", 4722, "day", 2, "round", 1, "tequan_type", 1, "coin_type", 15, "coin_num", 10, "num", 2, "show_item_id", 9001, "reward_items", "");
        for (int d = 1; d <= 3; d++)
        {
            JoinRows.Row(c, "recharge_lianxu_hefu", "id", 4730 + d, "days", d, "diamond_limit", 60, "reward_items", "", "avatar", "", "ui_postion", "", "ui_angle", "", "ui_scale", "", "open_round", 3);
            JoinRows.Row(c, "day_rebate", "day_count", d, "rewards", "9001#1", "ext_rewards", "9001#" + d, "avatar", "", "ui_position", "0#0#0", "ui_angle", "0#0#0", "ui_scale", "1", "desc_1_i18n", "Day " + d, "desc_2_i18n", "");
        }
        JoinRows.Row(c, "recharge_addup", "id", 4741, "type", 1, "open_round", 4, "value", 100f, "reward_items", "9001#1", "model_scale", "1", "model_position", "0#0#0", "model_angle", "0#0#0");
        JoinRows.Row(c, "recharge_addup", "id", 4742, "type", 1, "open_round", 4, "value", 300f, "reward_items", "9001#3", "model_scale", "1", "model_position", "0#0#0", "model_angle", "0#0#0");
        JoinRows.Row(c, "recharge_addup_hefu", "id", 4751, "type", 1, "open_round", 4, "value", 100f, "reward_items", "9001#1", "model_scale", "1", "model_position", "0#0#0", "model_angle", "0#0#0");
        JoinRows.Row(c, "recharge_lianxu", "id", 4761, "type", 1, "days", 1, "diamond_limit", 60, "reward_items", "", "open_round", 1);
        JoinRows.Row(c, "recharge_lianxu", "id", 4762, "type", 1, "days", 2, "diamond_limit", 60, "reward_items", "", "open_round", 1);
        JoinRows.Row(c, "wel_seven_day", "id", 1, "items", "9001#1", "avatar", "");
    }

    // One open activity as 109101 and 109102 send it: type, open, template id (the day), start and
    // end time, round.
    private static object[] Open(int type, int day, int round)
    {
        return new object[] { type, (byte)1, day, "10:00", "22:00", round };
    }

    private static object[] List(params object[][] entries)
    {
        return new object[] { (byte)entries.Length }.Concat(entries.SelectMany(e => e)).ToArray();
    }

    // The hero holds 500 gold (key 15) and privilege 1 for good (107601): what the exchanges cost.
    private static void GoldAndPrivilege()
    {
        Link.SendHeroProperties(15, 500);
        Link.Send(107601, (byte)1, 1, true, (byte)0, false);
    }

    private static T Panel<T>(HKUIDailyGiftWindow _window, HKModuleDefine.moduleType _tab) where T : HKUIDailyGiftBase
    {
        Click(_window.tabItemList.First(t => t.moduleType == _tab));
        T panel = (T)_window.GetBaseByModuleType(_tab);
        Assert.True(panel.gameObject.activeSelf, _tab + " shows no panel");
        return panel;
    }

    private static List<T> Rows<T>(AdvenceListContent _list) where T : BaseListItem
    {
        return _list.getItemList().OfType<T>().Where(r => r.gameObject.activeSelf).ToList();
    }

    [Fact]
    public void TheDailyGiftTabsShowTheServersTiersAndTheirClaimsAndExchangesAreMarked()
    {
        RunningGame.InCity();
        Link.Clear();
        GoldAndPrivilege();
        Link.Send(109101, List(Open((int)HKOpenServiceActivityDefine.type.RechargeDay, 1, 1), Open((int)HKOpenServiceActivityDefine.type.TeamRecharge, 1, 1),
            Open((int)HKOpenServiceActivityDefine.type.EveryDayBigGift, 1, 1), Open((int)HKOpenServiceActivityDefine.type.SuperExchange, 1, 1)));
        Click(Menu.btnDailyGift);
        HKUIDailyGiftWindow window = Ui.GetWindow<HKUIDailyGiftWindow>(HKUIDefine.WindowType.DailyGiftWindow);
        Assert.Equal(new[] { HKModuleDefine.moduleType.EveryDayBigGift, HKModuleDefine.moduleType.RechargeDay, HKModuleDefine.moduleType.TeamRecharge,
            HKModuleDefine.moduleType.SuperExchange, HKModuleDefine.moduleType.None }, window.tabItemList.Select(t => t.moduleType));
        Assert.All(window.tabItemList, t => Assert.True(t.gameObject.activeSelf));

        // The big gift (the first tab) shows the pack on sale until the server lists it bought.
        HKUIEveryDayBigGift gift = (HKUIEveryDayBigGift)window.GetBaseByModuleType(HKModuleDefine.moduleType.EveryDayBigGift);
        Assert.True(gift.gameObject.activeSelf);
        Assert.True(gift.items[0].btnBuy.gameObject.activeSelf);
        // Bought gifts are keyed by round (1), day (1) and shop id (47).
        Link.Send(108304, (short)1, 10147);
        Assert.True(gift.items[0].AlreadyReceivedObj.activeSelf);
        Assert.False(gift.items[0].btnBuy.gameObject.activeSelf);

        // Recharge day: 150 topped up today, nothing claimed: the 100 tier is claimable, the 300 not.
        Link.Send(108305, 150f, (short)0);
        HKUIRechargeDay day = Panel<HKUIRechargeDay>(window, HKModuleDefine.moduleType.RechargeDay);
        List<HKUIRechargeDayModel> tiers = day.m_wrap.GetDataList().Cast<HKUIRechargeDayModel>().ToList();
        Assert.Equal(new[] { (4701, 2), (4702, 1) }, tiers.Select(m => (m.data.id, m.type)));
        Link.Send(108306, 4701, (byte)HKDailyGiftDefine.ReceiveType.AlreadyReceived);
        tiers = day.m_wrap.GetDataList().Cast<HKUIRechargeDayModel>().ToList();
        Assert.Equal(0, tiers.Single(m => m.data.id == 4701).type);
        // Another top-up (the money reply) reaches the 300 tier, and the one-yuan daily reward is
        // claimable (2) unless an earlier claim (1) stands.
        Link.Send(108307, 320f);
        Assert.Equal(2, day.m_wrap.GetDataList().Cast<HKUIRechargeDayModel>().Single(m => m.data.id == 4702).type);
        HKDailyRechargeDataManager yiyuan = HKSingletonMonoBehaviour<HKDailyRechargeDataManager>.GetInstance();
        Assert.Equal(yiyuan.DailyRechargeReceived == 1 ? 1 : 2, yiyuan.DailyRechargeReceived);

        // Team recharge: five players reached the tier, which needs no top-up of the hero's own.
        Link.Send(108308, 0, (short)1, 4711, 5, (byte)0);
        HKUITeamRecharge team = Panel<HKUITeamRecharge>(window, HKModuleDefine.moduleType.TeamRecharge);
        HKUITeamRechargeItem teamRow = Rows<HKUITeamRechargeItem>(team.m_wrap).Single();
        Assert.True(teamRow.btnReceive.gameObject.activeSelf);
        Click(teamRow.btnReceive);
        Assert.Equal(4711, Link.Expect(108303).ReadInt());
        Link.Send(108303, 4711);
        teamRow = Rows<HKUITeamRechargeItem>(team.m_wrap).Single();
        Assert.True(teamRow.AlreadyReceivedObj.activeSelf);
        Assert.False(teamRow.btnReceive.gameObject.activeSelf);

        // Super exchange: none exchanged today; one exchange goes out and its reply counts it.
        Link.Send(108311, (short)0);
        HKUISuperExchange exchange = Panel<HKUISuperExchange>(window, HKModuleDefine.moduleType.SuperExchange);
        HKUISuperExchangeItem good = Rows<HKUISuperExchangeItem>(exchange.m_wrap).Single();
        Assert.Equal("0/2 times", good.labelNum.text);
        Click(good.btnExchange);
        Assert.Equal(4721, Link.Expect(108302).ReadInt());
        Link.Send(108302, 4721, 1);
        Assert.Equal("1/2 times", Rows<HKUISuperExchangeItem>(exchange.m_wrap).Single().labelNum.text);
        Link.Send(108302, 4721, 2);
        good = Rows<HKUISuperExchangeItem>(exchange.m_wrap).Single();
        Assert.True(good.alreadyExchange.activeSelf);
        Assert.False(good.btnExchange.gameObject.activeSelf);
        Ui.CloseWindow(HKUIDefine.WindowType.DailyGiftWindow);
    }

    [Fact]
    public void TheMergeServerExchangeConsecutiveRechargeAndSevenDaysShowTheServersState()
    {
        RunningGame.InCity();
        Link.Clear();
        GoldAndPrivilege();
        // Super exchange day 2 and consecutive recharge round 3 (both round 1's types of 109102).
        Link.Send(109102, List(Open((int)HKOpenServiceActivityDefine.HefuType.SuperExchange, 2, 1), Open((int)HKOpenServiceActivityDefine.HefuType.Lianchonghaoli, 0, 3),
            Open((int)HKOpenServiceActivityDefine.HefuType.Qirilibao, 0, 1)));

        // The seven-day gifts list the seven-day table's days.
        Click(Menu.hefuBtn);
        HKUIHefuSevenDaysGiftView seven = Ui.GetWindow<HKUIHefuSevenDaysGiftView>(HKUIDefine.WindowType.HefuSevenDaysGiftView);
        Assert.True(Ui.IsOpen(HKUIDefine.WindowType.HefuSevenDaysGiftView));
        Assert.Contains(HKSingletonMonoBehaviour<HKWealSevenDaysDataManager>.GetInstance().GetItems(WealSevenGiftType.HeFuModel), d => d.Id == 1);
        Assert.Contains(seven.dayGrid.GetComponentsInChildren<UILabel>(), l => l.text.StartsWith("1 "));
        HKHeFuHuoDongWindow hub = Ui.GetWindow<HKHeFuHuoDongWindow>(HKUIDefine.WindowType.HeFuHuoDongWindow);
        HKUIMenuItem Tab(HKModuleDefine.moduleType m) => hub.tabGrid.GetComponentsInChildren<HKUIMenuItem>().First(t => t.moduleType == m);

        // Super exchange: the row goes out with its id, and the reply counts the exchange.
        Link.Send(109105, (short)0);
        Click(Tab(HKModuleDefine.moduleType.HeFu_DuiHuan));
        HKUIHefuSuperExchangeWindow exchange = Ui.GetWindow<HKUIHefuSuperExchangeWindow>(HKUIDefine.WindowType.HefuSuperExchangeWindow);
        HKUIHefuSuperExchangeItem good = Rows<HKUIHefuSuperExchangeItem>(exchange.m_wrap).Single();
        Assert.Equal("0/2 times", good.labelNum.text);
        Click(good.btnExchange);
        Assert.Equal(4722, Link.Expect(109103).ReadInt());
        Link.Send(109103, 4722, 1);
        Assert.Equal("1/2 times", Rows<HKUIHefuSuperExchangeItem>(exchange.m_wrap).Single().labelNum.text);

        // Consecutive recharge: two days of 60 diamonds, day 1's claimed: day 2's tier is claimable.
        Click(Tab(HKModuleDefine.moduleType.HeFu_LianChong));
        HKUIHefuLianChongHaoLiWindow streak = Ui.GetWindow<HKUIHefuLianChongHaoLiWindow>(HKUIDefine.WindowType.HefuLianChongHaoLiWindow);
        Link.Send(109106, 3600L, (short)2, 60, 80, (short)1, 4731);
        Assert.Contains("]2[-] day", streak.labelLianXuNum.text);
        Assert.True(streak.itemRights[0].AlreadyReceivedObj.activeSelf);
        HKUIHefuLianChongHaoLiItem tier = streak.itemRights[1];
        Assert.True(tier.btnReceive.gameObject.activeSelf);
        Assert.True(streak.itemDown.NotReachedObj.activeSelf);
        Assert.True(Tab(HKModuleDefine.moduleType.HeFu_LianChong).spriteRed.gameObject.activeSelf);
        Click(tier.btnReceive);
        Assert.Equal(4732, Link.Expect(109104).ReadInt());
        Link.Send(109104, 4732);
        Assert.True(tier.AlreadyReceivedObj.activeSelf);
        Assert.False(tier.btnReceive.gameObject.activeSelf);
        Ui.CloseWindow(HKUIDefine.WindowType.HeFuHuoDongWindow);
    }

    [Fact]
    public void ACumulativeRechargeTierReportedReachedShowsItsClaimInBothHubs()
    {
        RunningGame.InCity();
        Link.Clear();
        // The wonderful hub: cumulative recharge round 4; 150 topped up, the 100 tier reached.
        Link.Send(109101, List(Open((int)HKOpenServiceActivityDefine.type.Leijixiaofei, 0, 4)));
        HKLeiChongHaoLiWindow wonderful = ActivityHubTests.TabWindow<HKLeiChongHaoLiWindow>(Menu.wonderfActivityBtn,
            HKUIDefine.WindowType.WonderfulActivityWindow, HKModuleDefine.moduleType.WA_LeiChongHaoLi, HKUIDefine.WindowType.WALeiChongHaoLiWindow);
        HKAddUpItem reached = wonderful.myGrid.transform.GetChild(0).GetComponent<HKAddUpItem>();
        Assert.Equal(4741, reached.vo.id);
        Assert.False(reached.getBtn.gameObject.activeSelf);
        Link.Send(108101, (short)2, 4741, 150f, (byte)HKRechargeAddUpVo.ProgressState.Completed, 4742, 150f, (byte)HKRechargeAddUpVo.ProgressState.None);
        Assert.True(reached.getBtn.gameObject.activeSelf);
        Assert.False(wonderful.myGrid.transform.GetChild(1).GetComponent<HKAddUpItem>().getBtn.gameObject.activeSelf);
        Click(reached.getBtn);
        Assert.Equal(4741, Link.Expect(108103).ReadInt());
        Ui.CloseWindow(HKUIDefine.WindowType.WonderfulActivityWindow);

        // The merge-server hub: cumulative recharge round 4, its 100 tier reached.
        Link.Send(109102, List(Open((int)HKOpenServiceActivityDefine.HefuType.Leijixiaofei, 0, 4)));
        HeFuLeiChongWindow hefu = ActivityHubTests.TabWindow<HeFuLeiChongWindow>(Menu.hefuBtn,
            HKUIDefine.WindowType.HeFuHuoDongWindow, HKModuleDefine.moduleType.HeFu_LeiChong, HKUIDefine.WindowType.HeFuLeiChongWindow);
        HKHeFuAddUpItem tier = hefu.itemPrefab.GetComponent<HKHeFuAddUpItem>();
        Assert.Equal(4751, tier.vo.id);
        Assert.False(tier.getBtn.gameObject.activeSelf);
        Link.Send(108105, (short)1, 4751, 120f, (byte)HKHeFuRechargeAddUpVo.ProgressState.Completed);
        Assert.True(tier.getBtn.gameObject.activeSelf);
        Click(tier.getBtn);
        Assert.Equal(4751, Link.Expect(108107).ReadInt());
        Ui.CloseWindow(HKUIDefine.WindowType.HeFuHuoDongWindow);
    }

    [Fact]
    public void ARebateDayReportedReachedIsClaimedWithItsOwnRequestAndTheConsecutiveTiersFollowTheServer()
    {
        RunningGame.InCity();
        Link.Clear();
        // The wonderful hub's consecutive recharge (beginner) open.
        Link.Send(109101, List(Open((int)HKOpenServiceActivityDefine.type.Lianchonghaoli, 0, 1)));
        HKUIWALianChongHaoLiWindow streak = ActivityHubTests.TabWindow<HKUIWALianChongHaoLiWindow>(Menu.wonderfActivityBtn,
            HKUIDefine.WindowType.WonderfulActivityWindow, HKModuleDefine.moduleType.WA_ChuJiLianChong, HKUIDefine.WindowType.WALianChongHaoLiWindow);
        HKLianChongHaoLiDataManager lianChong = HKSingletonMonoBehaviour<HKLianChongHaoLiDataManager>.GetInstance();
        // One day of 60 diamonds: the 1-day row is claimable, and its claim's reply marks it.
        Link.Send(109107, 1, 3600L, (short)1, 60, (short)0);
        Assert.Contains("]1[-] day", streak.labelLianXuNum.text);
        Assert.Equal(HKLianChongHaoLiDefine.LianChongState.Receive, lianChong.GetStateById(4761));
        Link.Send(109108, 4761);
        Assert.Equal(HKLianChongHaoLiDefine.LianChongState.AlreadyReceived, lianChong.GetStateById(4761));
        Assert.Contains(streak.myGrid.GetComponentsInChildren<UILabel>(), l => l.text == "1  AlreadyReceived");

        // The daily rebate: day 1 reached, nothing claimed.
        HKWonderfulActivityWindow hub = Ui.GetWindow<HKWonderfulActivityWindow>(HKUIDefine.WindowType.WonderfulActivityWindow);
        Click(hub.tabGrid.GetComponentsInChildren<HKUIMenuItem>().First(t => t.moduleType == HKModuleDefine.moduleType.WA_DailyRebate));
        HKUIDailyRebateWindow rebate = Ui.GetWindow<HKUIDailyRebateWindow>(HKUIDefine.WindowType.DailyRebateWindow);
        Link.Send(109111, 1, (short)0, (short)0);
        HKUIDailyRebateItem day1 = rebate.grid.GetComponentsInChildren<HKUIDailyRebateItem>().Single(i => i.name == "1");
        Assert.False(day1.alreadyReceivedObj.activeSelf);
        Link.Clear();
        Click(day1);
        Assert.Equal(1, Link.Expect(109109).ReadInt());
        Assert.False(Link.Sent(109201));
        Link.Send(109109, 1);
        Assert.True(day1.alreadyReceivedObj.activeSelf);
        // Its box: the day's box is claimed with the box's own request.
        HKUIDailyRebateBoxItem box1 = rebate.DailyRebateBoxGrid.GetComponentsInChildren<HKUIDailyRebateBoxItem>().Single(i => i.name == "1");
        Click(box1);
        Assert.Equal(1, Link.Expect(109110).ReadInt());
        Link.Send(109110, 1);
        Assert.Equal(1, HKSingletonMonoBehaviour<HKDailyRebateDataManager>.GetInstance().GetExtReceiveType(box1.GetCurrData()));
        // The server's new day leaves nothing reached to claim (the next tests' menus show no dot).
        Link.Send(109111, 0, (short)0, (short)0);
        Ui.CloseWindow(HKUIDefine.WindowType.WonderfulActivityWindow);
    }
}
