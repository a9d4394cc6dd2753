using System.Linq;
using UnityEngine;
using Xunit;

// The hubs, tabs and dialog buttons the Player's layouts carry (issue #38), reached as a player
// reaches them: a HUD or menu button, then the hub's card, the window's tab or item, the dialog's
// button, each clicked as the host clicks.
[Collection("data")]
public class HubLayoutTests
{
    private const int Warden = 605;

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
        JoinRows.Row(c, "mercen_model", "mercen_id", Warden, "grade", 0, "mercen_name_i18n", "Warden", "avatarid", "M_Warden", "mercen_audio", "", "chip_num", 10);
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
}
