using System.Collections.Generic;
using System.Linq;
using GameCoreLib;
using UnityEngine;
using Xunit;

// The function menu through the running game: each button's click (the host's) opens the window
// of its module, and a level reply that reaches a module's open level shows its button.
[Collection("data")]
public class MenuTests
{
    private static HKUIManager Ui
    {
        get { return HKSingletonMonoBehaviour<HKUIManager>.GetInstance(); }
    }

    private static HKMenuWindow Menu
    {
        get { return Ui.GetWindow<HKMenuWindow>(HKUIDefine.WindowType.MenuWindow); }
    }

    // The host's click on a button of the function menu.
    private static void MenuClick(HKMenuButtonControl button)
    {
        UICamera.Notify(button.gameObject, "OnClick", null);
        Link.Frames(2);
    }

    /// <summary>
    /// Rows of the data file these tests read: the season plan opens at level 150; the exchange shops
    /// of the shop hub and the guild shop (their red dots read each one's currency rule).
    /// </summary>
    public static void AddRows(Microsoft.Data.Sqlite.SqliteConnection c)
    {
        foreach (HKMallDefine.MallType shop in new[] { HKMallDefine.MallType.Honor, HKMallDefine.MallType.Mojing, HKMallDefine.MallType.Xingguang, HKMallDefine.MallType.HuntKillShop, HKMallDefine.MallType.Yuanzheng, HKMallDefine.MallType.Yongzhe, HKMallDefine.MallType.QueRomitCityShop, HKMallDefine.MallType.Lianyu, HKMallDefine.MallType.PeeragShop, HKMallDefine.MallType.Shenyuan, HKMallDefine.MallType.Guild })
        {
            JoinRows.Row(c, "shop_multi_type", "id", (int)shop, "treasure_icon_id", 1, "red_point_rule", 1000000);
        }
        JoinRows.Row(c, "model_open", "model_id", (int)HKModuleDefine.moduleType.SeasonArrangement, "unlock_level", 150, "model_name_i18n", "Season", "tip_desc_i18n", "");
    }

    // A list of one player as the friend replies send it (a byte count, then
    // HKFriendInfoCommand.parsePlayerInfoData's fields).
    private static object[] OnePlayer(int id, string name)
    {
        return new object[] { (byte)1, id, name, (byte)1, (short)20, "", "", 0, 0, 0, (byte)0, 500L, 0, 0, (byte)0, "", (byte)1, 0L };
    }

    [Fact]
    public void EachMenuButtonOpensTheWindowOfItsModule()
    {
        RunningGame.InCity();
        Link.Clear();
        var windows = new Dictionary<HKMenuButtonControl, HKUIDefine.WindowType>
        {
            { Menu.friendList, HKUIDefine.WindowType.FriendsListsWindow },
            { Menu.btnJiTan, HKUIDefine.WindowType.DestinyWindow },
            { Menu.btnPreviewFunction, HKUIDefine.WindowType.PreviewFunctionWindow },
            { Menu.wonderfActivityBtn, HKUIDefine.WindowType.WonderfulActivityWindow },
            { Menu.btnDailyRecharge, HKUIDefine.WindowType.DailyRechargeWindow },
            { Menu.xianshiLibaoBtn, HKUIDefine.WindowType.XianshiLibaoWindow },
            { Menu.hefuBtn, HKUIDefine.WindowType.HeFuHuoDongWindow },
            { Menu.btnMallChangeItem, HKUIDefine.WindowType.MallManageWindow },
        };
        foreach (var entry in windows)
        {
            MenuClick(entry.Key);
            Assert.True(Ui.IsOpen(entry.Value), entry.Key.moduleType + " opened no " + entry.Value);
            Ui.CloseWindow(entry.Value);
        }

        // The welfare window's online and recovery tabs, the privilege window's month card tab.
        var tabs = new Dictionary<HKMenuButtonControl, (HKUIDefine.WindowType, HKUIDefine.WindowType)>
        {
            { Menu.zaixianliBtn, (HKUIDefine.WindowType.WealWindow, HKUIDefine.WindowType.OnLineGiftView) },
            { Menu.btnResourceRecovery, (HKUIDefine.WindowType.WealWindow, HKUIDefine.WindowType.ResourceRecoverView) },
            { Menu.yuekaBtn, (HKUIDefine.WindowType.SuperTequanWindow, HKUIDefine.WindowType.MothCardView) },
        };
        foreach (var entry in tabs)
        {
            MenuClick(entry.Key);
            Assert.True(Ui.IsOpen(entry.Value.Item2), entry.Key.moduleType + " opened no " + entry.Value.Item2);
            Ui.CloseWindow(entry.Value.Item1);
            Assert.False(Ui.IsOpen(entry.Value.Item2));
        }

        // The fast-level list opens, and with no module to level it shuts itself.
        MenuClick(Menu.tishengBtn);
        Assert.NotNull(Ui.GetWindow<HKUITishengWindow>(HKUIDefine.WindowType.TishengWindow));
        Assert.False(Ui.IsOpen(HKUIDefine.WindowType.TishengWindow));

        // The friend requests: the window lists the one received; rejecting it empties and closes it.
        Link.Send(103702, OnePlayer(31, "Dee"));
        MenuClick(Menu.btnFriendInvite);
        Assert.True(Ui.IsOpen(HKUIDefine.WindowType.FriendInvateWindow));
        Link.Send(103703, new object[] { (byte)1 }.Concat(OnePlayer(31, "Dee")).ToArray());
        Assert.False(Ui.IsOpen(HKUIDefine.WindowType.FriendInvateWindow));

        // The guild: its list without a guild, its main window with one (leaving the guild closes it).
        MenuClick(Menu.btnGuild);
        Assert.True(Ui.IsOpen(HKUIDefine.WindowType.GuildGetWindow));
        Ui.CloseWindow(HKUIDefine.WindowType.GuildGetWindow);
        Link.Send(102201, 78, 1, 2, "Lancers", 0, 10, 1, "Hi", 0);
        MenuClick(Menu.btnGuild);
        Assert.True(Ui.IsOpen(HKUIDefine.WindowType.GuildMainWindow));
        Assert.False(Ui.IsOpen(HKUIDefine.WindowType.GuildGetWindow));
        Link.Send(102205);
        Assert.False(Ui.IsOpen(HKUIDefine.WindowType.GuildMainWindow));
    }

    [Fact]
    public void ALevelReplyReachingAModulesLevelShowsItsMenuButton()
    {
        RunningGame.InCity();
        HKSpriteData hero = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data;
        int level = hero.level;
        Assert.True(level < 149);
        Assert.False(Menu.btnSeason.gameObject.activeSelf);

        Link.Send(100017, 149, hero.curr_exp, hero.next_level_exp);
        Assert.False(Menu.btnSeason.gameObject.activeSelf);
        Link.Send(100017, 150, hero.curr_exp, hero.next_level_exp);
        Assert.True(Menu.btnSeason.gameObject.activeSelf);

        Ui.CloseWindow(HKUIDefine.WindowType.PlayerLevelUpgrade);
        Link.SendHeroLevel(level);
    }
}
