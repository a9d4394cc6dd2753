using System.Collections.Generic;
using System.Linq;
using Microsoft.Data.Sqlite;
using UnityEngine;
using Xunit;

// The rows and slots the Player hands in through the running game: the window reached as a
// player reaches it, a row or slot clicked as the host clicks, the request read at the server end
// and the reply sent back.
[Collection("data")]
public class RowLayoutTests
{
    private const int Essence = 7380;
    private const int Cinder = 7381;
    private const int CinderSmelt = 7401;

    public static void AddRows(SqliteConnection c)
    {
        JoinRows.Row(c, "item_model", "id", Essence, "name_i18n", "Blood Essence", "kind", 3);
        // Human node 3, levels 1 and 2 (two essences for level 2), and the branch nodes 8 to 11
        // whose lines the view lights.
        JoinRows.Row(c, "blood_lineage", "id", 9013, "b_type", 1, "b_index", 3, "b_level", 1, "b_level_max", 5, "level_item_id", Essence, "level_item_num", 1);
        JoinRows.Row(c, "blood_lineage", "id", 9014, "b_type", 1, "b_index", 3, "b_level", 2, "b_level_max", 5, "level_item_id", Essence, "level_item_num", 2);
        for (int node = 8; node <= 11; node++)
        {
            JoinRows.Row(c, "blood_lineage", "id", 9010 + node * 10, "b_type", 1, "b_index", node, "b_level", 1, "b_level_max", 5, "level_item_id", Essence, "level_item_num", 1);
        }
        // The star-up tab's whole-set tier, which it reads once a slot is selected.
        JoinRows.Row(c, "equip_postion_shengxing_ext", "id", 1, "level_count", 10);
        // The online gift's six tiers, five minutes each.
        for (int tier = 1; tier <= 6; tier++)
        {
            JoinRows.Row(c, "wel_online", "id", tier, "time", 5);
        }
        // A fragment the furnace smelts: 5% a slot at the middle's stage, its lock paid in diamonds (1).
        JoinRows.Row(c, "item_model", "id", Cinder, "name_i18n", "Cinder", "kind", 3);
        JoinRows.Row(c, "ronglu_model", "id", CinderSmelt, "ronglu_type", 1, "item_model_id", Cinder, "item_model_stage", 1,
            "random_goods_id", CinderSmelt, "vip_lock_item_id", 1, "vip_lock_item_num", 1, "stage_odds", "0#5", "gold_odds", "");
        // Its rewards, the first of which the lock can hold: an essence or two cinders.
        JoinRows.Row(c, "random_goods_client", "id", CinderSmelt, "occ", 0, "good1", "1 7380*1", "good2", "1 7381*2", "good3", "",
            "good4", "", "good5", "", "good6", "", "good7", "", "good8", "", "good9", "", "good10", "");
    }

    private static HKUIManager Manager
    {
        get { return HKSingletonMonoBehaviour<HKUIManager>.GetInstance(); }
    }

    private static void Click(Component _button)
    {
        UICamera.Notify(_button.gameObject, "OnClick", null);
        Link.Frames(2);
    }

    [Fact]
    public void TheBloodlineLevelsUpTheNodeThePlayerPicks()
    {
        RunningGame.InCity();
        // The server's state of the hero's nodes: node 3 open and reached at level 1, the branch
        // nodes not yet; two essences in the bag, the cost of node 3's level 2.
        Link.Send(107902, (byte)1, (byte)3, (short)1, true, true);
        for (int node = 8; node <= 11; node++)
        {
            Link.Send(107902, (byte)1, (byte)node, (short)1, false, false);
        }
        Link.Send(100715, (short)1, Essence, 2, (byte)0);

        HKMenuWindow menu = Manager.GetWindow<HKMenuWindow>(HKUIDefine.WindowType.MenuWindow, false);
        Click(menu.otherBtn);
        Click(Manager.GetWindow<HKUIMenuWindowOtherTip>(HKUIDefine.WindowType.MenuWindowOtherTip, false).xuetongBtn);
        HKUIXuetongWindow window = Manager.GetWindow<HKUIXuetongWindow>(HKUIDefine.WindowType.XuetongWindow, false);
        Assert.True(Manager.IsOpen(HKUIDefine.WindowType.XuetongWindow));
        HKUIXuetongRenleiView view = window.renleiView;

        // The nodes in index order (2, 3, 8-11): the first is shown, node 3 is picked.
        HKUIXuetongRenleiItem[] nodes = view.GetComponentsInChildren<HKUIXuetongRenleiItem>(true);
        Assert.Equal(12, nodes.Length);
        HKUIXuetongRenleiItem picked = nodes.Single(n => n.Data != null && n.Data.b_index == 3);
        Click(picked);
        Assert.True(picked.selectedBg.gameObject.activeSelf);
        Assert.Equal("Lv.1", view.level01Title.text);

        Link.Clear();
        Click(view.peiyangBtn);
        Link.Request up = Link.Expect(107902);
        Assert.Equal(1, up.ReadByte());
        Assert.Equal(3, up.ReadByte());
        Link.Send(107902, (byte)1, (byte)3, (short)2, true, true);
        Assert.Equal("Lv.2", view.level01Title.text);
        Assert.Equal("Lv.2", picked.levelLabel.text);

        Manager.CloseWindow(HKUIDefine.WindowType.XuetongWindow);
        Manager.CloseWindow(HKUIDefine.WindowType.MenuWindowOtherTip);
        Link.Send(100715, (short)1, Essence, 0, (byte)0);
    }

    [Fact]
    public void TheGuildListShowsTheServersPageAndItsJoinButtonAsksToJoin()
    {
        RunningGame.InCity();
        HKHeroInfoWindow hud = Manager.GetWindow<HKHeroInfoWindow>(HKUIDefine.WindowType.MainHeroInfo, false);
        UICamera.Notify(hud.m_playerIconButton, "OnClick", null);
        Link.Frames(2);
        HKRoleInfoWindow role = Manager.GetWindow<HKRoleInfoWindow>(HKUIDefine.WindowType.RoleInfoWindow, false);
        Link.Clear();
        Click(role.roleInfoView.basePropertyUI.btnGuildApply);
        Assert.Equal(1, Link.Expect(102209).ReadShort());

        // Page 1 of 1: two guilds, rank, id, icon, name, level, leader, his class and level,
        // members of max, join type and level limit, applied.
        Link.Send(102209, (short)10, (short)1, (short)1, (byte)2,
            1, 501, (byte)1, "Wolves", 3, "Rex", 0, 40, 12, 30, (byte)0, (byte)0, false,
            2, 502, (byte)2, "Hawks", 2, "Sky", 100, 35, 30, 30, (byte)0, (byte)0, false);
        HKUIGuildGetWindow get = Manager.GetWindow<HKUIGuildGetWindow>(HKUIDefine.WindowType.GuildGetWindow, false);
        HKUIGuildApplicationItem[] rows = get.applicationWin.m_wrap.getItemList().Cast<HKUIGuildApplicationItem>().ToArray();
        Assert.Equal(new[] { "Wolves", "Hawks" }, rows.Select(r => r.labelName.text));

        Link.Clear();
        Click(rows[0].btnJoin);
        Assert.Equal(501, Link.Expect(102202).ReadInt());
        Manager.CloseWindow(HKUIDefine.WindowType.GuildGetWindow);
        Manager.CloseWindow(HKUIDefine.WindowType.RoleInfoWindow);
    }

    [Fact]
    public void TheFurnaceSmeltsTheFiveFragmentsPutInItsSlots()
    {
        RunningGame.InCity();
        Link.Send(100715, (short)1, Cinder, 5, (byte)0);
        HKMenuWindow menu = Manager.GetWindow<HKMenuWindow>(HKUIDefine.WindowType.MenuWindow, false);
        Click(menu.otherBtn);
        Click(Manager.GetWindow<HKUIMenuWindowOtherTip>(HKUIDefine.WindowType.MenuWindowOtherTip, false).RongluBtn);
        HKUIRongLuWindow window = Manager.GetWindow<HKUIRongLuWindow>(HKUIDefine.WindowType.RongLuWindow, false);
        Assert.True(Manager.IsOpen(HKUIDefine.WindowType.RongLuWindow));

        // The cinders picked on the left, then put in the five slots: the rate is 5% a slot.
        HKRongLuLeftItem cinders = window.leftGrid.GetComponentsInChildren<HKRongLuLeftItem>().First(i => i.nowData != null);
        Click(cinders);
        foreach (HKRongLuPosItem slot in window.suipianPosList)
        {
            Click(slot);
        }
        Assert.Equal(string.Format(HKI18NDefine.RongLuTip2, 25), window.chegngongLv.text);
        // A slot's click hides a shown result 0.2 s later: the player smelts after that.
        Link.Frames(10);

        // With the animation skipped, the smelt asks at once: the middle and the four others.
        Click(window.TiaoGuoBtn);
        Link.Clear();
        Click(window.lianzhiBtn);
        Link.Request smelt = Link.Expect(107501);
        Assert.Equal(1, smelt.ReadByte());
        Assert.Equal(new[] { CinderSmelt, CinderSmelt, CinderSmelt, CinderSmelt, CinderSmelt, 0, 0, 25 }, Enumerable.Range(0, 8).Select(i => smelt.ReadInt()));
        Link.Send(107501, (byte)1, true, Essence, 3);
        Assert.True(window.SucRewardItem.gameObject.activeSelf);
        Assert.Equal(Essence, window.SucRewardItem.rewardItem.itemId);

        Manager.CloseWindow(HKUIDefine.WindowType.RongLuWindow);
        Manager.CloseWindow(HKUIDefine.WindowType.MenuWindowOtherTip);
        Link.Send(100715, (short)1, Cinder, 0, (byte)0);
    }

    [Fact]
    public void TheFurnaceSmeltAsksForTheLockedRewardNotTheOneClickedAfter()
    {
        RunningGame.InCity();
        Link.Send(100715, (short)1, Cinder, 5, (byte)0);
        // The lock's price, one of item 1312, in the bag.
        Link.Send(100715, (short)1, 1312, 1, (byte)0);
        Manager.OpenWindow(HKUIDefine.WindowType.RongLuWindow);
        HKUIRongLuWindow window = Manager.GetWindow<HKUIRongLuWindow>(HKUIDefine.WindowType.RongLuWindow, false);
        Click(window.leftGrid.GetComponentsInChildren<HKRongLuLeftItem>().First(i => i.nowData != null));
        foreach (HKRongLuPosItem slot in window.suipianPosList)
        {
            Click(slot);
        }
        Click(window.suipianPosList.First(s => s.isMidPos));
        Link.Frames(10);

        // The essence is locked, then the cinders clicked: the smelt still asks for the essence.
        HKRongLuLeftItem[] rewards = window.rightGrid.GetComponentsInChildren<HKRongLuLeftItem>();
        Click(rewards[0]);
        Click(window.VipLockBtn);
        Click(rewards[1]);
        Click(window.TiaoGuoBtn);
        Link.Clear();
        Click(window.lianzhiBtn);
        Link.Request smelt = Link.Expect(107501);
        smelt.ReadByte();
        Assert.Equal(new[] { Essence, 1 }, Enumerable.Range(0, 7).Select(i => smelt.ReadInt()).ToArray()[5..]);

        Manager.CloseWindow(HKUIDefine.WindowType.RongLuWindow);
        Link.Send(100715, (short)2, Cinder, 0, (byte)0, 1312, 0, (byte)0);
    }

    [Fact]
    public void TheOnlineGiftShowsItsSixTiersAndClaimsTheReadyOne()
    {
        RunningGame.InCity();
        // The server's tiers: the first received, the second ready, the rest to come; each with
        // its reward (Essence x tier).
        List<object> state = new List<object> { (byte)4, (short)6 };
        for (int tier = 1; tier <= 6; tier++)
        {
            state.AddRange(new object[] { tier, tier == 1 ? 3 : tier == 2 ? 2 : 1, Essence, tier });
        }
        state.AddRange(new object[] { 2, 0L });
        Link.Send(106505, state.ToArray());

        HKMenuWindow menu = Manager.GetWindow<HKMenuWindow>(HKUIDefine.WindowType.MenuWindow, false);
        Click(menu.btnWeal);
        HKUIWealWindow weal = Manager.GetWindow<HKUIWealWindow>(HKUIDefine.WindowType.WealWindow, false);
        Click(weal.menuItemOnLineGift);
        HKUIWealOnLineGiftView view = Manager.GetWindow<HKUIWealOnLineGiftView>(HKUIDefine.WindowType.OnLineGiftView, false);
        Assert.True(Manager.IsOpen(HKUIDefine.WindowType.OnLineGiftView));
        Assert.Equal(new[] { 1, 2, 3, 4, 5, 6 }, view.onlineRewardsList.Select(r => r.data.Id));
        Assert.True(view.onlineRewardsList[0].gotFlag.activeSelf);
        Assert.True(view.onlineRewardsList[1].canGotFlag.activeSelf);
        Assert.True(view.onlineCircleItemList[1].selectBg.gameObject.activeSelf);

        Link.Clear();
        Click(view.onlineRewardsList[1]);
        Link.Request claim = Link.Expect(106505);
        Assert.Equal(4, claim.ReadByte());
        Assert.Equal(2, claim.ReadInt());

        Manager.CloseWindow(HKUIDefine.WindowType.OnLineGiftView);
        Manager.CloseWindow(HKUIDefine.WindowType.WealWindow);
    }
}
