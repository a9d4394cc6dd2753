using System.Collections.Generic;
using System.Linq;
using Microsoft.Data.Sqlite;
using UnityEngine;
using Xunit;

// The abyss battle's scene and fight screen, the team window's invite list and a
// universal fragment's Use in the bag, through the running game.
[Collection("data")]
public class AbyssTeamBagTests
{
    private const string AbyssScene = "HKScene_Cangqiongzhengba_01";
    private const int Shard = 7061;

    /// <summary>Rows of the data file these tests read: a universal fragment with two rewards.</summary>
    public static void AddRows(SqliteConnection c)
    {
        JoinRows.Row(c, "item_model", "id", Shard, "name_i18n", "Hero Shard", "kind", (int)HKItemDefine.kind_universalFragments,
            "kind_param", ItemRows.Potion + "|1#" + ItemRows.Ore + "|3");
    }

    private static HKUIManager Manager
    {
        get { return HKSingletonMonoBehaviour<HKUIManager>.GetInstance(); }
    }

    private static void Click(Component _button)
    {
        UICamera.Notify(_button.gameObject, "OnClick", null);
    }

    [Fact]
    public void TheAbyssEnterReplyLoadsItsSceneWithTheFightScreenShowingTheHerosCampAsHisSide()
    {
        RunningGame.InCity();
        // The abyss's way in (a menu click hands on its module).
        Link.Clear();
        HKEventSystem.getInstance().broadcastEvent(1019, HKModuleDefine.moduleType.BattleOfAbyss);
        Link.Frames(2);
        Link.Expect(107806);
        try
        {
            // The hero fights for camp 2.
            Link.Send(107818, (byte)2);
            RunningGame.Until(() => GameCoreLib.Main.currentSceneName == AbyssScene && Manager.IsOpen(HKUIDefine.WindowType.BattleOfAbyssFightUIWindow), "the hero is in the abyss with its fight screen");
            HKBattleOfAbyssFightUIWindow fight = Manager.GetWindow<HKBattleOfAbyssFightUIWindow>(HKUIDefine.WindowType.BattleOfAbyssFightUIWindow, false);

            // Camp 2's core is hit: the hero's side's bar drops, the enemy's stays full.
            Link.Send(107802, (byte)2, 0.4f);
            Assert.Equal(0.4f, fight.coreHpBar_1.value);
            Assert.Equal(1f, fight.coreHpBar_2.value);
        }
        finally
        {
            HKSingletonMonoBehaviour<HKLoadSceneManager>.GetInstance().LoadSceneAsyncByName("HKScene_MainCity");
            RunningGame.UntilInCity("Ann");
            Manager.CloseWindow(HKUIDefine.WindowType.BattleOfAbyssWindow);
            Link.Clear();
        }
        Assert.False(Manager.IsOpen(HKUIDefine.WindowType.BattleOfAbyssFightUIWindow));
    }

    [Fact]
    public void TheInviteListReplyFillsTheTeamWindowAndARowsInviteAsksForThatPlayer()
    {
        RunningGame.InCity();
        HKTeamDataManager teams = HKSingletonMonoBehaviour<HKTeamDataManager>.GetInstance();
        // The hero made an Abyss team: its window opens.
        Link.Send(102802, (byte)HKTeamDefine.TeamType.BattleOfAbyss);
        HKUITeamInfoWindow window = Manager.GetWindow<HKUITeamInfoWindow>(HKUIDefine.WindowType.TeamInfoWindow, false);
        Assert.True(Manager.IsOpen(HKUIDefine.WindowType.TeamInfoWindow));

        // Two players to invite: the first is selected.
        Link.Send(102804, (byte)2, 78, 79);
        List<HKUITeamInfoInviteItem> rows = window.m_wrap.getItemList().Cast<HKUITeamInfoInviteItem>().ToList();
        Assert.Equal(new[] { 78, 79 }, rows.Select(r => r.GetCurrData().id));
        Assert.True(rows[0].selectObj.activeSelf);

        Click(rows[1]);
        Assert.False(rows[0].selectObj.activeSelf);
        Link.Clear();
        Click(window.btnInvite);
        Link.Request invite = Link.Expect(102806);
        Assert.Equal(1, invite.ReadByte());
        Assert.Equal(79, invite.ReadInt());

        Manager.CloseWindow(HKUIDefine.WindowType.TeamInfoWindow);
        teams.ExitTeam();
    }

    [Fact]
    public void TheBagsTipOfAUniversalFragmentOffersUseWhichOpensItsWindow()
    {
        RunningGame.InCity();
        Link.Send(100714, (short)1, Shard, 1, (byte)0);
        Click(Manager.GetWindow<HKMenuWindow>(HKUIDefine.WindowType.MenuWindow, false).btnBag);
        Link.Frames(2);
        HKBagWindow bag = Manager.GetWindow<HKBagWindow>(HKUIDefine.WindowType.BagWindow, false);
        HKItemViewL row = bag.item_grid.GetComponentsInChildren<HKItemViewL>().First(r => r.gameObject.activeSelf);
        Click(row);
        HKUICommonItemTipsWindow tips = Manager.GetWindow<HKUICommonItemTipsWindow>(HKUIDefine.WindowType.CommonItemTipsWindow, false);
        // The tips' first button (its grid names them 0, 1, ... in order).
        UIButton use = tips.buttonsGrid.GetComponentsInChildren<UIButton>().Where(b => b.gameObject.activeSelf).OrderBy(b => int.Parse(b.name)).First();
        Assert.Equal(HKI18NDefine.WB_team_daoju_shiyong, use.GetComponentInChildren<UILabel>().text);

        Click(use);
        Assert.True(Manager.IsOpen(HKUIDefine.WindowType.ItemUniversalFragmentsWindow));
        Assert.Equal("Hero Shard", Manager.GetWindow<HKUIItemUniversalFragmentsWindow>(HKUIDefine.WindowType.ItemUniversalFragmentsWindow, false).l_itemTitle.text);
        Manager.CloseWindow(HKUIDefine.WindowType.ItemUniversalFragmentsWindow);
        Manager.CloseWindow(HKUIDefine.WindowType.BagWindow);
    }
}
