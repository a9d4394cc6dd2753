using System.Linq;
using UnityEngine;
using Xunit;

// The hubs, tabs and dialog buttons the Player's layouts carry, reached as a player
// reaches them: a HUD or menu button, then the hub's card, the window's tab or item, the dialog's
// button, each clicked as the host clicks.
[Collection("data")]
public class HubLayoutTests
{
    private const int Warden = 605;
    private const int WardenHalo = 72;

    private static HKUIManager Ui
    {
        get { return HKSingletonMonoBehaviour<HKUIManager>.GetInstance(); }
    }

    private static HKMenuWindow Menu
    {
        get { return Ui.GetWindow<HKMenuWindow>(HKUIDefine.WindowType.MenuWindow); }
    }

    private static void InCity()
    {
        RunningGame.InCity();
        Link.Clear();
    }

    private static void Click(Component button)
    {
        UICamera.Notify(button.gameObject, "OnClick", null);
        Link.Frames(2);
    }

    /// <summary>
    /// Rows of the data file these tests read: the guild's items' modules, the ruins' four levels
    /// and a mercenary.
    /// </summary>
    public static void AddRows(Microsoft.Data.Sqlite.SqliteConnection c)
    {
        string[] guild = { "Hall", "Tasks", "Boss", "War", "Shop", "Red Packets", "Temple", "Build", "Altar", "Worship", "Donation", "Tech" };
        HKModuleDefine.moduleType[] modules =
        {
            HKModuleDefine.moduleType.GuildDetails, HKModuleDefine.moduleType.GuildTask, HKModuleDefine.moduleType.GuildBoss,
            HKModuleDefine.moduleType.GuildWar, HKModuleDefine.moduleType.GuildShop, HKModuleDefine.moduleType.GuildRedPacket,
            HKModuleDefine.moduleType.GuildTemple, HKModuleDefine.moduleType.GuildBuild, HKModuleDefine.moduleType.GuildAltar,
            HKModuleDefine.moduleType.GuildWorship, HKModuleDefine.moduleType.GuildDonation, HKModuleDefine.moduleType.GuildRedKeJi,
        };
        for (int i = 0; i < modules.Length; i++)
        {
            JoinRows.Row(c, "model_open", "model_id", (int)modules[i], "model_name_i18n", guild[i], "model_pic", "", "tip_title_i18n", "");
        }
        string[] ruins = { "Gate", "Crypt", "Vault", "Throne" };
        for (int i = 0; i < ruins.Length; i++)
        {
            // Two reward items, then the class reward (class & item) of the three classes.
            JoinRows.Row(c, "cbdg_data", "id", 6301 + i, "name_i18n", ruins[i], "scene_id", 6401 + i, "condition_type", 1, "condition_params", i * 10,
                "rewards", ItemRows.Potion + "#" + ItemRows.Ore + "#0&" + ItemRows.Potion + "|100&" + ItemRows.Potion + "|101&" + ItemRows.Potion,
                "avatar1", "", "avatar2", "");
        }
        // The guild of level 2 and its shop's red-dot rule.
        JoinRows.Row(c, "guild_up", "level", 2, "max_member_number", 40, "next_level_exp", 300);
        JoinRows.Row(c, "shop_multi_type", "id", (int)HKMallDefine.MallType.Guild, "treasure_icon_id", 1, "red_point_rule", 1000000);
        JoinRows.Row(c, "mercen_halo", "halo_id", WardenHalo, "halo_level", 1, "halo_name_i18n", "Aura of Stone", "icon", "halo_72");
        JoinRows.Row(c, "mercen_model", "mercen_id", Warden, "grade", 0, "mercen_name_i18n", "Warden", "halo", WardenHalo, "avatarid", "M_Warden", "mercen_audio", "", "chip_num", 10);
    }

    [Fact]
    public void TheExplorationHubShowsItsCardsAndItsLadderCardOpensTheLadder()
    {
        InCity();
        Click(Menu.btnTanXian);
        HKMiJingTanXianWindow hub = Ui.GetWindow<HKMiJingTanXianWindow>(HKUIDefine.WindowType.TanXianWindow);
        Assert.True(Ui.IsOpen(HKUIDefine.WindowType.TanXianWindow));
        // Seven cards, none locked (no module row locks them).
        Assert.Equal(7, hub.elementList.Count);
        Assert.All(hub.elementList, card => Assert.True(card.GetComponent<Collider2D>().enabled));
        Assert.All(hub.lockLabelList, label => Assert.False(label.gameObject.activeSelf));

        UICamera.Notify(hub.elementList[hub.elementModuleList.IndexOf(HKModuleDefine.moduleType.Ladder)], "OnClick", null);
        Link.Frames(2);
        Assert.True(Ui.IsOpen(HKUIDefine.WindowType.LadderWindow));
        Ui.CloseWindow(HKUIDefine.WindowType.LadderWindow);
        Ui.CloseWindow(HKUIDefine.WindowType.TanXianWindow);
    }

    [Fact]
    public void TheTreasureHubsRuinsCardOpensTheRuinsWithItsFourLevels()
    {
        InCity();
        int level = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.level;
        // The ruins open at level 50.
        Link.SendHeroLevel(50);
        Ui.CloseWindow(HKUIDefine.WindowType.PlayerLevelUpgrade);
        Click(Menu.btnDuoBao);
        DuoBaoWindow hub = Ui.GetWindow<DuoBaoWindow>(HKUIDefine.WindowType.DuoBaoWindow);
        HKUIOtherSystemCard[] cards = hub.CardRoot.GetComponentsInChildren<HKUIOtherSystemCard>();
        Assert.Equal(new[] { "Noble Rift", "Infernal Rift", "Ruins" }, cards.Select(c => c.NameUiLabel.text));

        Link.Clear();
        Click(cards[2]);
        HKUIRuinsWindow ruins = Ui.GetWindow<HKUIRuinsWindow>(HKUIDefine.WindowType.RuinsWindow);
        Assert.True(Ui.IsOpen(HKUIDefine.WindowType.RuinsWindow));
        Assert.Equal(new[] { "Gate", "Crypt", "Vault", "Throne" }, ruins.items.Select(i => i.labelName.text));
        Link.Expect(106206);
        Ui.CloseWindow(HKUIDefine.WindowType.RuinsWindow);
        Ui.CloseWindow(HKUIDefine.WindowType.DuoBaoWindow);
        Link.SendHeroLevel(level);
        Ui.CloseWindow(HKUIDefine.WindowType.PlayerLevelUpgrade);
    }

    [Fact]
    public void TheGuildMainWindowOpensForTheHerosGuildAndItsHallItemOpensTheHall()
    {
        InCity();
        // The HUD's head icon, then the role info's guild button: the guild search.
        Click(Ui.GetWindow<HKHeroInfoWindow>(HKUIDefine.WindowType.MainHeroInfo).m_playerIconButton.transform);
        HKRoleInfoWindow role = Ui.GetWindow<HKRoleInfoWindow>(HKUIDefine.WindowType.RoleInfoWindow);
        Click(role.roleInfoView.basePropertyUI.btnGuildApply);
        Assert.True(Ui.IsOpen(HKUIDefine.WindowType.GuildGetWindow));
        // The role info left on its title tab: it shows the hero afresh when it opens next (it
        // keeps its tab when closed and redraws only on a change of tab).
        Click(role.menuItemTitle);
        Ui.CloseWindow(HKUIDefine.WindowType.TitleListWindow);
        Ui.CloseWindow(HKUIDefine.WindowType.RoleInfoWindow);

        // The server's guild info: the hero is a member (place 5, the lowest) of "Lions", level 2; the
        // search gives way to the main window.
        Link.Send(102201, 78, 2, 1, "Lions", 5, 10, 1, "Hello", 0);
        HKUIGuildMainWindow main = Ui.GetWindow<HKUIGuildMainWindow>(HKUIDefine.WindowType.GuildMainWindow);
        Assert.True(Ui.IsOpen(HKUIDefine.WindowType.GuildMainWindow));
        Assert.Equal(12, main.menuBtns.Count);
        Assert.Equal("[B5C9E5]Hall", main.menuBtns[0].labelName.text);

        Click(main.menuBtns[0]);
        Assert.True(Ui.IsOpen(HKUIDefine.WindowType.GuildDetailsWindow));
        Ui.CloseWindow(HKUIDefine.WindowType.GuildDetailsWindow);
        // The server's leave: no guild, the main window closes.
        Link.Send(102205);
        Assert.False(Ui.IsOpen(HKUIDefine.WindowType.GuildMainWindow));
    }

    [Fact]
    public void TheGrowthFundsBuyAsksFirstAndItsConfirmButtonBuys()
    {
        InCity();
        Click(Menu.btnGrowFund);
        GameCoreLib.HKUIGrowFundWindow fund = Ui.GetWindow<GameCoreLib.HKUIGrowFundWindow>(HKUIDefine.WindowType.GrowFundWindow);
        Click(fund.firstView.buyButton);
        HKCommonDialogWindow dialog = Ui.GetWindow<HKCommonDialogWindow>(HKUIDefine.WindowType.CommonDialogWindow);
        Assert.True(Ui.IsOpen(HKUIDefine.WindowType.CommonDialogWindow));
        Assert.False(Link.Sent(104701));

        Click(dialog.confirmBtn);
        Link.Expect(104701);
        Assert.False(Ui.IsOpen(HKUIDefine.WindowType.CommonDialogWindow));
        Ui.CloseWindow(HKUIDefine.WindowType.GrowFundWindow);
    }

    [Fact]
    public void TheMercenarysResonanceTabOpensItsResonance()
    {
        InCity();
        HKMercenNetData mercens = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance();
        Click(Menu.btnMercen);
        HKUIMercenWindowManager window = Ui.GetWindow<HKUIMercenWindowManager>(HKUIDefine.WindowType.MercenWindow);
        // The server's roster: the Warden, level 3, resonating at 1, with his halo at level 1.
        Link.Send(101201, (short)1, 19, Warden, true, 0, 1, 0, 3, WardenHalo, 1, 0, 0, 0, 0, 100, 20, 10, 0, 0, 0, 0, 500, (short)0);
        HKUIMercensListItem row = window.mercensList.m_wrap.getItemList().OfType<HKUIMercensListItem>().Single(r => r.currModel != null && r.currModel.mercenData.mercen_id == Warden);
        Click(row);

        Click(window.menuItemResonance);
        Assert.True(Ui.IsOpen(HKUIDefine.WindowType.MercenResonanceWindow));
        Ui.CloseWindow(HKUIDefine.WindowType.MercenResonanceWindow);
        Ui.CloseWindow(HKUIDefine.WindowType.MercenWindow);
        mercens.m_mercenNetData.RemoveAll(m => m.id == 19);
    }
}
