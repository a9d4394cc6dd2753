using System.Collections.Generic;
using System.Linq;
using Microsoft.Data.Sqlite;
using UnityEngine;
using Xunit;

// The hero's state that only a reply brings, each through the running game as a
// player reaches it: the mount, the mercenary bond sets, the guild's altar, tech, log
// and offline gold, the fast-level list and the limited-time packs.
[Collection("data")]
public class HeroStateFacilityTests
{
    private const int MountModel = 4481;
    private const int LimitSkin = 4491;
    private const int LimitSkinType = 449;
    private const int ShortSkin = 4492;
    private const int ShortSkinPass = 4493;
    private const int Scout = 621;
    private const int Guard = 622;
    private const int Tech = 48;
    private const int LogTemplate = 4801;
    private const int Pack = 4811;

    private static HKUIManager Ui
    {
        get { return HKSingletonMonoBehaviour<HKUIManager>.GetInstance(); }
    }

    private static HKMenuWindow Menu
    {
        get { return Ui.GetWindow<HKMenuWindow>(HKUIDefine.WindowType.MenuWindow); }
    }

    private static void Click(Component _button)
    {
        UICamera.Notify(_button.gameObject, "OnClick", null);
        Link.Frames(2);
    }

    /// <summary>
    /// A mount level and a time-limited skin (not yet listed: its open day is far off); the guild of
    /// level 3 with its altar's gold price and tech cap, its welfare's level 1, one tech's levels 0-3, a log template and the offline gold's item;
    /// a module that can be fast-levelled; a limited-time pack.
    /// </summary>
    public static void AddRows(SqliteConnection c)
    {
        JoinRows.Row(c, "zuoqi_model", "id", MountModel, "stage", 2, "level", 3, "up_level_exp", 120, "hp", 900, "avatar_id", 0);
        JoinRows.Row(c, "zuoqi_skin", "id", LimitSkin, "type", LimitSkinType, "skin_type", 2, "star", 1, "avatar_id", 0, "server_open_day", 9999);
        JoinRows.Row(c, "zuoqi_skin", "id", ShortSkin, "type", 450, "skin_type", 2, "star", 1, "avatar_id", 0, "server_open_day", 9999, "up_star_item_id", ShortSkinPass, "up_star_item_num", 1);
        JoinRows.Row(c, "item_model", "id", ShortSkinPass, "name_i18n", "Steed Pass", "grade", 1);
        JoinRows.Row(c, "guild_up", "level", 3, "max_member_number", 50, "next_level_exp", 900, "donate_gold_number", 100, "guild_keji_level_max", 5);
        JoinRows.Row(c, "guild_fuli_up", "id", 1, "next_level_exp", 500);
        for (int level = 0; level <= 3; level++)
        {
            JoinRows.Row(c, "guild_keji", "keji_id", Tech, "level", level, "keji_name_i18n", "Might", "keji_icon", "", "guild_fund", 10, "propertys", "");
        }
        JoinRows.Row(c, "item_model", "id", HKGuildDefine.guildOffLineRewardItemId, "name_i18n", "Guild Gold", "grade", 1);
        JoinRows.Row(c, "guild_log_model", "id", LogTemplate, "log_content_i18n", "$1 prayed at the altar");
        JoinRows.Row(c, "model_open", "model_id", (int)HKModuleDefine.moduleType.Faguan, "model_name_i18n", "Crown", "is_advance", 1, "model_pic", "", "tip_title_i18n", "");
        JoinRows.Row(c, "time_limit_gift_package", "id", Pack, "name_i18n", "Wing Pack", "buy_num", 3, "limit_time", 3600, "delay_open_time", 0, "rewards", "", "o_price", "60", "d_price", "30");
    }

    [Fact]
    public void TheMountWindowShowsTheMountAndExpTheServerSentAndTheChipsAndSkinsFollowIt()
    {
        RunningGame.InCity();
        HKRareMountsDataManager mounts = HKSingletonMonoBehaviour<HKRareMountsDataManager>.GetInstance();
        // At join: on foot, mount level row 4481 with 45 exp, the time-limited skin held an hour.
        Link.Send(104501, 0, MountModel, 45, (short)1, LimitSkin, 3600L);
        Click(Menu.btnMount);
        Assert.True(Ui.IsOpen(HKUIDefine.WindowType.RareMountsInfoWindow));
        HKUIRareMountsInfo info = Ui.GetWindow<HKUIRareMountsInfo>(HKUIDefine.WindowType.RareMountsInfoWindow);
        Assert.Equal("Lv.3", info.labelLevel.text);
        Assert.Equal("45/120", info.labelExp.text);
        Assert.Equal("900", info.labelHp.text);
        Assert.True(mounts.speicalStarDic.ContainsKey(LimitSkinType));

        // The chips: all of them, then a change (0 drops one), then a new one.
        Link.Send(104508, (short)2, 8301, 5, 8302, 7);
        Link.Send(104509, (short)1, 8301, 0);
        Link.Send(104503, 8303, 2);
        Assert.Equal(new Dictionary<int, int> { { 8302, 7 }, { 8303, 2 } }, mounts.GetMountChipDic());

        // The time-limited skin runs out.
        Link.Send(104510, LimitSkin, 0L);
        Assert.False(mounts.speicalStarDic.ContainsKey(LimitSkinType));
        Ui.CloseWindow(HKUIDefine.WindowType.RareMountsWindow);
    }

    [Fact]
    public void ATimeLimitedSkinOfOneStarIsActivatedForItsOwnCost()
    {
        RunningGame.InCity();
        Link.Send(100715, (short)1, ShortSkinPass, 1, (byte)0);
        Link.Clear();
        HKSingletonMonoBehaviour<HKRareMountsDataManager>.GetInstance().ReqSpeicalUpStar(new HKUIRareMountsSpeicalItemModel(0, ShortSkin), true);
        Assert.Equal(ShortSkin, Link.Expect(104504).ReadInt());
        Link.Send(100715, (short)1, ShortSkinPass, 0, (byte)0);
    }

    [Fact]
    public void TheBondTabsRedDotFollowsTheBondSetsTheServerSends()
    {
        RunningGame.InCity();
        HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().m_mercenNetData.Clear();
        Link.Send(101201, (short)2, 41, Scout, true, 0, 0, 0, 5, 73, 1, 0, 0, 0, 0, 100, 20, 10, 0, 0, 0, 0, 500, (short)0,
            42, Guard, true, 0, 0, 0, 5, 73, 1, 0, 0, 0, 0, 100, 20, 10, 0, 0, 0, 0, 500, (short)0);
        // No set activated: the Scout and Guard's set (MercenFormsTests' row, star 0) can be.
        Link.Send(101252, (short)0);
        Click(Menu.btnMercen);
        HKUIMercenWindowManager window = Ui.GetWindow<HKUIMercenWindowManager>(HKUIDefine.WindowType.MercenWindow);
        HKUIMercensListItem scout = window.mercensList.m_wrap.getItemList().OfType<HKUIMercensListItem>().Single(r => r.currModel.mercenData.mercen_id == Scout);
        Click(scout);
        Assert.True(window.menuItemGroup.spriteRed.gameObject.activeSelf);

        // The server's sets: that set is at star 0, and the table has no star 1 of it.
        Link.Send(101252, (short)1, 1, 0);
        Assert.Equal(0, HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().GetMercenGroupStar(1));
        Click(window.mercensList.m_wrap.getItemList().OfType<HKUIMercensListItem>().Single(r => r.currModel.mercenData.mercen_id == Guard));
        Click(scout);
        Assert.False(window.menuItemGroup.spriteRed.gameObject.activeSelf);
        Ui.CloseWindow(HKUIDefine.WindowType.MercenWindow);
        Link.Send(101252, (short)0);
    }

    [Fact]
    public void TheGuildsAltarTechLogAndOfflineGoldShowWhatTheServerSent()
    {
        RunningGame.InCity();
        Link.SendHeroProperties(HKPropertyType.金币, 500);
        // The hero leads "Lions", level 3, with 600 guild exp; the altar: two gold prayers a day,
        // one used.
        Link.Send(102201, 79, 3, 1, "Lions", 0, 600, 1, "Hi", 0);
        Link.Send(102215, 2, "", 0, 1, 0, 0);
        Click(Menu.btnGuild);
        HKUIGuildMainWindow main = Ui.GetWindow<HKUIGuildMainWindow>(HKUIDefine.WindowType.GuildMainWindow);

        // The altar (its ninth item): a gold prayer goes out while one is left, and none once both are used.
        Click(main.menuBtns[8]);
        HKGuildAltarWindow altar = Ui.GetWindow<HKGuildAltarWindow>(HKUIDefine.WindowType.GuildAltarWindow);
        HKUIGuildAltarDetailItem gold = altar.guildAltarDeatilItems.Single(i => i.guildAltarType == 1);
        Link.Clear();
        Click(gold.btnDonation);
        Assert.Equal(1, Link.Expect(102214).ReadByte());
        Link.Send(102215, 2, "", 0, 2, 0, 0);
        Assert.StartsWith("[878A91]You can pray [", gold.labelDonationNum.text);
        Assert.Contains("]0/2[-]", gold.labelDonationNum.text);
        Click(gold.btnDonation);
        Assert.False(Link.Sent(102214));
        Ui.CloseWindow(HKUIDefine.WindowType.GuildAltarWindow);

        // The tech (its last item): the levels the server sends.
        Click(main.menuBtns[11]);
        HKGuildTechWindow tech = Ui.GetWindow<HKGuildTechWindow>(HKUIDefine.WindowType.GuildTechWindow);
        Link.Send(102232, (short)1, Tech, (byte)2);
        HKGuildTechItem might = tech.item_grid.GetComponentsInChildren<HKGuildTechItem>().Single(i => i.model_data.keji_id == Tech);
        Assert.Equal("Current level: 2/5", might.level_label.text);
        Ui.CloseWindow(HKUIDefine.WindowType.GuildTechWindow);

        // The log, from the hall (its first item): asked for when it opens, its rows by day.
        Click(main.menuBtns[0]);
        Link.Clear();
        Click(Ui.GetWindow<HKUIGuildDetailsWindow>(HKUIDefine.WindowType.GuildDetailsWindow).btnLog);
        Link.Expect(102221);
        Link.Send(102221, (short)2, LogTemplate, "2026-12-13", "20:15", (short)1, "Ann", LogTemplate, "2026-12-14", "09:30", (short)1, "Bo");
        HKGuildLogWindow log = Ui.GetWindow<HKGuildLogWindow>(HKUIDefine.WindowType.GuildLogWindow);
        HKUIGuildLogItem[] days = log.table.GetComponentsInChildren<HKUIGuildLogItem>();
        Assert.Equal(new[] { "2026-12-14", "2026-12-13" }, days.Select(d => d.label_Date.text));
        Assert.Equal("[B5C9E5][09:30][-]    Bo prayed at the altar", days[0].label_Log.text);
        Ui.CloseWindow(HKUIDefine.WindowType.GuildLogWindow);
        Ui.CloseWindow(HKUIDefine.WindowType.GuildDetailsWindow);

        // The offline gold window (no window opens it: opened by its type) asks, then shows the gold.
        Link.Clear();
        GameCoreLib.HKGuildOfflineRewardsWindow offline = Ui.OpenWindow<GameCoreLib.HKGuildOfflineRewardsWindow>(HKUIDefine.WindowType.GuildOfflineRewardsWindow);
        Link.Expect(102217);
        Link.Send(102217, 100, 300, 1200, (byte)0);
        Assert.Equal("300", offline.labelCurrNum.text);
        Assert.Equal("[B5C9E5]100/[-][00F6FF]1200[-]", offline.labelProgress.text);
        Ui.CloseWindow(HKUIDefine.WindowType.GuildOfflineRewardsWindow);
        Link.Send(102205);
    }

    [Fact]
    public void TheFastLevelListStaysOpenWithAModuleTheServerMarksReady()
    {
        RunningGame.InCity();
        Link.Send(100018, (int)HKModuleDefine.moduleType.Faguan, true);
        Click(Menu.tishengBtn);
        Assert.True(Ui.IsOpen(HKUIDefine.WindowType.TishengWindow));
        HKUITishengWindow window = Ui.GetWindow<HKUITishengWindow>(HKUIDefine.WindowType.TishengWindow);
        Assert.Equal(new[] { "Crown" }, window.listGrid.GetComponentsInChildren<HKUITishengItem>().Select(i => i.titleLabel.text));
        // No longer ready: the open list redraws empty and shuts.
        Link.Send(100018, (int)HKModuleDefine.moduleType.Faguan, false);
        Assert.False(Ui.IsOpen(HKUIDefine.WindowType.TishengWindow));
    }

    // Runs frames until the floating tips show this text (they float one at a time).
    private static bool Floats(string _text)
    {
        for (int i = 0; i < 400; i++)
        {
            HKMsgTipsWindow tips = Ui.GetWindow<HKMsgTipsWindow>(HKUIDefine.WindowType.Tips);
            if (tips != null && tips.GetComponentsInChildren<UILabel>().Any(l => l.text == _text))
            {
                return true;
            }
            Link.Frames(1);
        }
        return false;
    }

    [Fact]
    public void TheRemindersTellOfAFreeRecruitAndOfTheGuildsOfflineGold()
    {
        RunningGame.InCity();
        // The recruit altar has a free gold draw (no cooldown): the reminder floats.
        Link.Send(101212, 1, 0L, 0, 3600L);
        Link.Send(101209, 0, 1);
        Assert.True(Floats("You have remaining free recruit!"));
        // Four hours of offline gold (the reminder's threshold) wait in the guild.
        Link.Send(102219, 4 * 60 * 60);
        Assert.True(Floats("New military resources sent to guild"));
    }

    [Fact]
    public void TheLimitedTimePackWindowListsThePackTheServerOffersAndDropsItWhenItEnds()
    {
        RunningGame.InCity();
        Link.Send(104405, Pack, 1, 3600);
        Ui.CloseWindow(HKUIDefine.WindowType.XianshiLibaoTipsWindow);
        Click(Menu.xianshiLibaoBtn);
        HKUIXianshiLibaoWindow window = Ui.GetWindow<HKUIXianshiLibaoWindow>(HKUIDefine.WindowType.XianshiLibaoWindow);
        Assert.Equal(new[] { "Wing Pack" }, window.libaoTypeList.rankTypeTabList.Select(t => t.LabelTitle.text));
        Assert.Equal(2, window.libaoTypeList.rankTypeTabList[0].Data.LastCanBuyTimes);
        Link.Send(104406, Pack);
        Assert.False(Ui.IsOpen(HKUIDefine.WindowType.XianshiLibaoWindow));
        Assert.False(HKSingletonMonoBehaviour<HKXianshiLibaoDataManager>.GetInstance().CanOpenXianshiLibao());
    }
}
