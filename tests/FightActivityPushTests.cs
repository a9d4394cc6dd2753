using System.Collections.Generic;
using System.Linq;
using Microsoft.Data.Sqlite;
using UnityEngine;
using Xunit;

// What the server pushes in fights and activities: the lair's kills, the rift's
// entry, the world boss's score, rewards, pools and results, the grade windows
// and the activities' tabs, through the running game.
[Collection("data")]
public class FightActivityPushTests
{
    private static HKUIManager Manager
    {
        get { return HKSingletonMonoBehaviour<HKUIManager>.GetInstance(); }
    }

    private static HKSpriteManager Sprites
    {
        get { return HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance(); }
    }

    /// <summary>
    /// The table rows these tests read: a rift boss and its scene, the lair's level 3, the trial
    /// land's mode 1.
    /// </summary>
    public static void AddRows(SqliteConnection c)
    {
        JoinRows.Row(c, "liexi_boss_config", "id", 3201, "type", 1, "monster_model_id", 4913, "level_limit", 10, "scene_id", 52001, "ui_postion", "0#0#0", "ui_angle", "0#0#0");
        JoinRows.Row(c, "monster_model", "id", 4913, "avatarid", "M_Hound", "m_name_i18n", "Rift Hound", "hp_max", 900);
        JoinRows.Row(c, "model_open", "model_id", (int)HKModuleDefine.moduleType.Rift, "model_name_i18n", "Rift");
        JoinRows.Row(c, "game_param", "name", "lxlz_level_diff_value", "value", "100");
        JoinRows.Row(c, "shilian_model", "id", 1, "shilian_name_i18n", "Trial I", "icon", "", "open_level", 1, "show_reward", "9001");
        JoinRows.Row(c, "dungeon_model", "level", 3, "open_room_count", 2);
    }

    private static void Click(Component _button)
    {
        UICamera.Notify(_button.gameObject, "OnClick", null);
    }

    private static void BackToCity()
    {
        HKSingletonMonoBehaviour<HKLoadSceneManager>.GetInstance().LoadSceneAsyncByName("HKScene_MainCity");
        RunningGame.UntilInCity("Ann");
        Link.Clear();
    }

    [Fact]
    public void TheLairsKillRepliesAddTheirGoldToTheWinWindowAndAnEmptyRoomCountsAsCleared()
    {
        RunningGame.InCity();
        HKDungeonNetData data = HKSingletonMonoBehaviour<HKDungeonNetData>.GetInstance();
        GameCoreLib.HKDungeonWindowManager window = Manager.OpenWindow<GameCoreLib.HKDungeonWindowManager>(HKUIDefine.WindowType.DungeonWindow);
        Link.Frames(1);
        // The server matches "Gus" (lair level 3, two open rooms); his lair is attacked.
        Link.Send(101228, 1, 901, 3, "Gus", 40, 2, "Wolves");
        Link.Clear();
        Click(window.m_attackButton);
        Assert.Equal(901, Link.Expect(101225).ReadInt());
        // Room 1 holds the mercenary 5501 and a coin box (77); room 2 is empty.
        Link.Send(101225, 7, (byte)2,
            (byte)1, (byte)2, (byte)0, 5501, (byte)0, (short)1, (short)1, 0, (byte)1, 77, (byte)HKDungeonNetData.TrapType.Coin, (short)2, (short)2, 300,
            (byte)2, (byte)0);
        try
        {
            RunningGame.Until(() => GameCoreLib.Main.currentSceneName == "HKScene_Dungeon", "the hero is in the lair");
            Assert.Equal(0, data.m_attackGetGoldCount);

            // The kills of the mercenary and of the coin box bring their gold; an unknown model none.
            Link.Send(101227, (byte)0, 5501, 120);
            Link.Send(101227, (byte)1, 77, 300);
            Link.Send(101227, (byte)0, 9999, 50);
            Assert.Equal(420, data.m_attackGetGoldCount);
            Assert.True(data.m_dungeonAttackData.m_dungeonModelData.GetModelBaseData(0, 5501).m_killed);

            // The empty room passed: one room of two cleared.
            Link.Send(101232, (byte)2);
            Assert.Equal(1, data.DefeatRoomNum());
            Assert.False(data.IsPassRoom());

            GameCoreLib.HKDungeonWinWindow win = Manager.OpenWindow<GameCoreLib.HKDungeonWinWindow>(HKUIDefine.WindowType.Dungeon_Win);
            Link.Frames(3);
            Assert.Equal("[99ade5]Gold raided:      [1ecd9b]420", win.m_GetCoinNumLabel.text);
            Manager.CloseWindow(HKUIDefine.WindowType.Dungeon_Win);
        }
        finally
        {
            Manager.CloseWindow(HKUIDefine.WindowType.DungeonWindow);
            BackToCity();
        }
    }

    [Fact]
    public void TheRiftsEnterReplyLoadsTheBossesSceneWhoseTeamPanelAsksForThatBossesTeams()
    {
        RunningGame.InCity();
        Link.SendHeroLevel(30);
        Manager.CloseWindow(HKUIDefine.WindowType.PlayerLevelUpgrade);
        Link.Clear();
        HKUIRiftWindow window = Manager.OpenWindow<HKUIRiftWindow>(HKUIDefine.WindowType.RiftWindow);
        Assert.Equal((byte)HKRiftDefine.RiftType.RiftWin, Link.Expect(107101).ReadByte());
        // No rift boss killed: the hound is shown.
        Link.Send(107101, (byte)HKRiftDefine.RiftType.RiftWin, (short)0);
        Link.Frames(30);
        Link.Clear();
        Click(window.riftCommonUI.btnSingleEnter);
        Assert.Equal(3201, Link.Expect(107102).ReadInt());
        try
        {
            // The server answers with the hound's scene: its rift loads.
            Link.Send(107102, 52001);
            RunningGame.Until(() => GameCoreLib.Main.currentSceneName == "HKScene_ShiKongLieXi" && Manager.IsOpen(HKUIDefine.WindowType.TeamSceneWindow), "the hero is in the rift");
            Assert.Equal(3201, HKSingletonMonoBehaviour<HKRiftDataManager>.GetInstance().enterId);

            // The team tab's list button asks for the teams of the hound.
            HKUITeamSceneWindow scene = Manager.GetWindow<HKUITeamSceneWindow>(HKUIDefine.WindowType.TeamSceneWindow);
            Click(scene.btnTeam);
            Link.Clear();
            Click(scene.team.btnTeamList1);
            Link.Request list = Link.Expect(102801);
            Assert.Equal((byte)HKTeamDefine.TeamType.Rift, list.ReadByte());
            Assert.Equal(3201, list.ReadInt());
        }
        finally
        {
            Manager.CloseWindow(HKUIDefine.WindowType.RiftWindow);
            BackToCity();
        }
    }

    [Fact]
    public void TheWorldBossKeepsItsScoreAndResultAndAPoolEatenByAnotherGoes()
    {
        RunningGame.InCity();
        HKWorldBossManager boss = HKSingletonMonoBehaviour<HKWorldBossManager>.GetInstance();
        // The hero's score; the boss data sent after it keeps it.
        Link.Send(102908, 640);
        Assert.Equal(640, boss.Data.SelfJiFen);
        Link.Send(102902, 4921, 4922, (byte)2, (byte)2, (byte)1, 10, 30, (byte)0);
        Assert.Equal(640, boss.Data.SelfJiFen);
        // The claimed score rewards (the code keeps nothing of them); the link reads on.
        Link.Send(102910, (short)2, 1, 2);
        Link.Send(102908, 700);
        Assert.Equal(700, boss.Data.SelfJiFen);

        // The server's result: Ann dealt 60% and took the last hit.
        Link.Send(102905, (byte)2,
            "Ann", (byte)0, 30, 6000, 0.6f, (byte)1, 9521, 2, true, 500, 900, 70,
            "Bob", (byte)0, 28, 4000, 0.4f, (byte)0, false, 300, 600, 40,
            true, (byte)1);
        Assert.Equal(new[] { "Ann", "Bob" }, boss.Gradedata.GradeItems.Select(i => i.Name));
        Assert.Equal(new KeyValuePair<int, int>(9521, 2), boss.Gradedata.GradeItems[0].Items.Single());
        Assert.True(boss.Gradedata.GradeItems[0].IsEndKiller);
        Assert.True(boss.Gradedata.IsSuncess);

        // Its grade window opens after a five-second countdown with the rewards sent.
        Link.Send(102904, (byte)2, "Boss slain", 95, (byte)1, (byte)HKTreaSureDefine.TreaSureType.Gold, 800L, (byte)1, 9001, 2);
        Assert.False(Manager.IsOpen(HKUIDefine.WindowType.GradeWindow));
        Link.Frames(160);
        HKUIGradeWindow grade = Manager.GetWindow<HKUIGradeWindow>(HKUIDefine.WindowType.GradeWindow);
        Assert.True(Manager.IsOpen(HKUIDefine.WindowType.GradeWindow));
        Assert.Equal("Boss slain", grade.resultLabel.text);
        Assert.Equal(CommonTools.GetTimeStr(95), grade.timeLabel.text);
        Assert.Equal(HKTreaSureDefine.TreaSureType.Gold + " +800", grade.attrGrid.GetComponentInChildren<UILabel>().text);
        Manager.CloseWindow(HKUIDefine.WindowType.GradeWindow);
        Manager.CloseWindow(HKUIDefine.WindowType.TimeSpaceGradeWindow);

        // A pool (trap 31) eaten by another player goes from the scene; an unknown pool changes nothing.
        HKPlayerL other = Sprites.AddPlayerEnterMap(new HKSpriteData { id = 77, HP = 500, hp_max = 500 }, new Vector3(5, 0, 0), false, false, "77");
        GameObject poolObject = new GameObject("pool");
        Trap_Com_HPGPAdd pool = poolObject.AddComponent<Trap_Com_HPGPAdd>();
        GameObject empty = new GameObject("pool_empty");
        pool.DeadPre = empty;
        pool.Init(new TrapConfig { ID = 31 });
        try
        {
            Link.Send(100912, 32, 77);
            Assert.True(poolObject != null);
            Link.Send(100912, 31, 77);
            Assert.True(poolObject == null);
        }
        finally
        {
            HKGuanQiaPlay.RemoveTrap(31, pool);
            Object.Destroy(empty);
            Sprites.RemoveSpriteL(other, true);
        }
    }

    [Fact]
    public void TheTrialLandAndGuildBossResultsShowInTheirWindows()
    {
        RunningGame.InCity();
        // The trial land's mode 1 is entered; the result: a fight's exp plus the best group's.
        Link.Send(101501, (byte)1);
        Link.Send(101512, 1, 12, 50, 100);
        HKUIGradeWindow grade = Manager.GetWindow<HKUIGradeWindow>(HKUIDefine.WindowType.GradeWindow);
        Assert.True(Manager.IsOpen(HKUIDefine.WindowType.GradeWindow));
        Assert.Equal("Battle ended", grade.resultLabel.text);
        Assert.Equal(HKTreaSureDefine.TreaSureType.EXP + " +150", grade.attrGrid.GetComponentInChildren<UILabel>().text);
        Manager.CloseWindow(HKUIDefine.WindowType.GradeWindow);

        // The guild boss's defeat: its guild money, no revive.
        Link.Send(106911, (byte)3, "Defeat", 60, (byte)1, (byte)HKTreaSureDefine.TreaSureType.GuildMoney, 250L, (byte)0, (byte)1);
        HKUIRebornWindow reborn = Manager.GetWindow<HKUIRebornWindow>(HKUIDefine.WindowType.RebornWindow);
        Assert.True(Manager.IsOpen(HKUIDefine.WindowType.RebornWindow));
        Assert.False(reborn.rebornBtn.activeSelf);
        Assert.Equal("250", reborn.labelGuildMoney.text);
        Manager.CloseWindow(HKUIDefine.WindowType.RebornWindow);
    }

    [Fact]
    public void AnActivitysProgressAndTipRepliesSetItsTabsDotAndARemovedActivityLeavesTheList()
    {
        RunningGame.InCity();
        HKActivityDataManager activities = HKSingletonMonoBehaviour<HKActivityDataManager>.GetInstance();
        HKActivityWindow window = Manager.OpenWindow<HKActivityWindow>(HKUIDefine.WindowType.ActivityWindow);
        // Two welfare tabs (7 with its dot) and a resource download (21).
        Link.Send(103301, (short)3, 7, (byte)1, true, 9, (byte)1, false, 21, (byte)3, false);
        Assert.Equal(new[] { true, false }, Dots(window));

        // Tab 9's progress reached a reward: its dot shows; the tips reply clears tab 7's.
        Link.Send(103305, (short)1, 9, (byte)1, true);
        Assert.Equal(new[] { true, true }, Dots(window));
        Link.Send(103304, (short)1, 7, (byte)1, false);
        Assert.Equal(new[] { false, true }, Dots(window));

        // The download is over: it leaves its column.
        window.ShowType(3);
        Assert.Single(Dots(window));
        Link.Send(103306, 21);
        Assert.Empty(Dots(window));
        Assert.False(activities.allDataDict.ContainsKey(21));
        window.ShowType(1);
        Manager.CloseWindow(HKUIDefine.WindowType.ActivityWindow);

        // The FaceBook login and the rating channel are opened by the server.
        Link.Send(103307, true);
        Assert.True(activities.FaceBookIsOpen);
        Link.Send(103308, true);
        Assert.True(activities.IsOpen_HaoPing());
        Link.Send(103308, false);
        Assert.False(activities.IsOpen_HaoPing());
    }

    /// <summary>The dots of the window's shown tabs, in their order.</summary>
    private static bool[] Dots(HKActivityWindow window)
    {
        List<bool> dots = new List<bool>();
        foreach (Transform t in window.tabGrid.transform)
        {
            if (t.gameObject.activeSelf)
            {
                dots.Add(t.GetComponent<HKUIMenuItem>().spriteRed.gameObject.activeSelf);
            }
        }
        return dots.ToArray();
    }
}
