/*
 * Drives the solo instance jobs through the running game with the hero in the city. Each test sets
 * manager or window state directly, opens a window through the UI manager or calls a stage step,
 * and clicks buttons with Click. Where the job sends a request, the test reads the request Link
 * captured by message id, field by field in order. It then feeds a reply with Link.Send and checks
 * the values the managers and windows keep. Tests that look for a request clear Link first, and
 * tests close the windows they open; some also undo roster or hero changes, since the game is
 * shared across the data collection.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Data.Sqlite;
using UnityEngine;
using Xunit;

// The solo instance jobs through the running game, the hero in the city: a window
// opened by its type (or the stage step the game takes), its buttons clicked as the host does, the
// request read at the server end and the reply sent back; then the rules those jobs rest on.
[Collection("data")]
public class InstanceTests
{
    private static HKUIManager Manager
    {
        get { return HKSingletonMonoBehaviour<HKUIManager>.GetInstance(); }
    }

    private static HKHeroL Hero
    {
        get { return HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero; }
    }

    /// <summary>The table rows these tests read, put in the data file with the others.</summary>
    public static void AddRows(SqliteConnection c)
    {
        // Stages 4101 and 4102 sit in chapter 41; the stage-record, sweep, leave and best-pass
        // tests use their ids.
        JoinRows.Row(c, "instance_model", "id", 4101, "chapter_id", 41, "instance_type", 1, "difficulty", 1);
        JoinRows.Row(c, "instance_model", "id", 4102, "chapter_id", 41, "instance_type", 1, "difficulty", 1);
        // Gold 100 and exp 50 are what the reborn window shows for guanQiaId 1001.
        JoinRows.Row(c, "instance_config", "id", 1001, "add_gold", 100, "add_exp", 50);
        JoinRows.Row(c, "count_diamond", "id", 1, "dungeon_match_diamond", 0);
        JoinRows.Row(c, "count_diamond", "id", 2, "dungeon_match_diamond", 0);
        JoinRows.Row(c, "count_diamond", "id", 3, "dungeon_match_diamond", -1);
    }

    /// <summary>
    /// Sends OnClick to the button's object as the UI camera would, with no frames passing after
    /// it; where a window must settle first, the test calls Link.Frames itself, as the greed cave
    /// test does before buying.
    /// </summary>
    private static void Click(Component _button)
    {
        UICamera.Notify(_button.gameObject, "OnClick", null);
    }

    [Fact]
    public void LeavingAStageReportsTheRunAndTheReplyKeepsItsRecordWhoseStarsNeverDrop()
    {
        RunningGame.InCity();
        Link.Clear();
        HKGuanQiaPlay.Instance.data = new GuanQiaPlayData { dituId = 4101, PassTime = 95, HeroDeathNum = 1 };
        HKGuanQiaPlay.Instance.ApplayLeaveGuanQia(true);
        Link.Request leave = Link.Expect(101102);
        // With HKDevSystemConfig.RandomSeed on, the request carries a short before the pass byte;
        // reading and dropping it keeps the later reads on the right fields.
        if (HKDevSystemConfig.RandomSeed)
        {
            leave.ReadShort();
        }
        // The pass flag goes as 1 for ApplayLeaveGuanQia(true), then PassTime 95 as a short.
        Assert.Equal(1, leave.ReadByte());
        Assert.Equal(95, leave.ReadShort());

        HKChapterDataManager chapter = HKSingletonMonoBehaviour<HKChapterDataManager>.GetInstance();
        // Stage 4101 passed with 3 stars, entered twice; stage 4102 passed with 1 star.
        Link.Send(101102, (short)4101, true, (byte)3, 2, 0);
        Link.Send(101102, (short)4102, true, (byte)1, 1, 0);
        Assert.Equal(3, chapter.GetFuBenDatById(4101).star);
        Assert.Equal(1, chapter.GetFuBenDatById(4102).star);
        Assert.True(chapter.GetInstancePassState(4102));
        // A later 1-star run keeps the 3 stars, but its entries count.
        Link.Send(101102, (short)4101, true, (byte)1, 3, 0);
        Assert.Equal(3, chapter.GetFuBenDatById(4101).star);
        Assert.Equal(3, chapter.GetFuBenDatById(4101).enterNum);

        // A sweep's rewards are kept by stage; its entries update the record.
        Link.Send(101110, (short)4101, 4, 300, 120, (short)2, 11, 1, 12, 2, (short)0, (byte)1);
        // The dictionary is keyed by stage id. Of the reply, 4 becomes enterNum and 300 becomes
        // m_coinCount; the (short)2 count leads the pairs 11,1 and 12,2, whose first values are
        // the item keys checked below.
        HKInstanceQuickAttackReward reward = chapter.m_quickAttackRewardDic[4101];
        Assert.Equal(300, reward.m_coinCount);
        Assert.Equal(new[] { 11, 12 }, reward.m_itemIdList.Select(p => p.Key));
        Assert.Equal(4, chapter.GetFuBenDatById(4101).enterNum);
    }

    [Fact]
    public void TheRebornWindowOffersARevivalOnTheFirstDeathOnlyAndTheReplyStandsTheHeroUp()
    {
        RunningGame.InCity();
        Link.Clear();
        // A second death in the stage: no revive is offered.
        HKGuanQiaPlay.Instance.data = new GuanQiaPlayData { dituId = 4101, guanQiaId = 1001, HeroDeathNum = 2 };
        HKUIRebornWindow window = Manager.OpenWindow<HKUIRebornWindow>(HKUIDefine.WindowType.RebornWindow);
        Assert.False(window.rebornBtn.activeSelf);
        Manager.CloseWindow(HKUIDefine.WindowType.RebornWindow);

        HKGuanQiaPlay.Instance.data = new GuanQiaPlayData { dituId = 4101, guanQiaId = 1001, HeroDeathNum = 1 };
        HKGameParam.instance_reborm_diamond = 0;
        // The reopened window is checked through the reference from the first open, so the test
        // relies on OpenWindow handing back that same object.
        Manager.OpenWindow<HKUIRebornWindow>(HKUIDefine.WindowType.RebornWindow);
        Assert.True(window.rebornBtn.activeSelf);
        // The stage's gold and exp (instance_config 1001).
        Assert.Equal("100", window.coinLabel.text);
        Assert.Equal("50", window.expLabel.text);
        UICamera.Notify(window.rebornBtn, "OnClick", null);
        Link.Expect(101109);
        // hp_max is saved so the last line can give the hero back his full health.
        long hpMax = Hero.Data.hp_max;
        // Max HP 500 and current HP 0, so the revive shows as HP going from 0 to 500.
        Link.SendHeroProperties(HKPropertyType.血量, 500L, HKPropertyType.当前血量, 0L);
        // Another role's revive leaves the hero as he is.
        Link.Send(101109, int.Parse(Hero.LocalId) + 1);
        Assert.True(Manager.IsOpen(HKUIDefine.WindowType.RebornWindow));
        Assert.Equal(0, Hero.Data.HP);
        // The hero's own id closes the window and fills HP to the 500 max set above.
        Link.Send(101109, int.Parse(Hero.LocalId));
        Assert.False(Manager.IsOpen(HKUIDefine.WindowType.RebornWindow));
        Assert.Equal(500, Hero.Data.HP);
        Link.SendHeroProperties(HKPropertyType.血量, hpMax, HKPropertyType.当前血量, hpMax);
    }

    [Fact]
    public void TheGreedCaveSellsItsBonusOnce()
    {
        RunningGame.InCity();
        Link.Clear();
        HKCopyOfMaterialManager cave = HKSingletonInst<HKCopyOfMaterialManager>.GetInstance();
        // With isBuyJiaBei left true a buy is refused, as the end of this test shows, so the flag
        // is cleared before the window opens.
        cave.isBuyJiaBei = false;
        cave.tanLanData = new table_tanlan_config();
        // Bonus tiers 2 and 3, for 0 and 50 diamonds.
        cave.tanLanData.AllBeishu = new List<RewardItem> { new RewardItem(2, 0), new RewardItem(3, 50) };
        HKUISceneRankingWindow window = Manager.OpenWindow<HKUISceneRankingWindow>(HKUIDefine.WindowType.SceneRankingWindow);
        Click(window.btn_daoju);
        // Only active rows are taken; their two prices come from the two tiers in AllBeishu, in
        // order.
        List<GameCoreLib.HKCopyOfMaterialBuyItem> rows = window.Grid.GetComponentsInChildren<GameCoreLib.HKCopyOfMaterialBuyItem>().Where(r => r.gameObject.activeSelf).ToList();
        Assert.Equal(new[] { "0", "50" }, rows.Select(r => r.price.text));
        Link.Frames(1);
        Click(rows[0].buyBtn);
        // The first row's request carries its tier, 2.
        Assert.Equal(2, Link.Expect(107701).ReadInt());
        // The reply's 2 sets the bonus and marks it bought.
        Link.Send(107701, 2);
        Assert.True(cave.isBuyJiaBei);
        Assert.Equal(2, cave.rewardJiaCheng);
        // Bought already: a second bonus is refused.
        Click(rows[0].buyBtn);
        Assert.False(Link.Sent(107701));
        Manager.CloseWindow(HKUIDefine.WindowType.SceneRankingWindow);
    }

    [Fact]
    public void TheTrialLandShowsTheEntriesLeftTheServerReports()
    {
        RunningGame.InCity();
        HKGameParam.shilian_day_free_Enter_count = 3;
        HKShiLianZhiDiWindow window = Manager.OpenWindow<HKShiLianZhiDiWindow>(HKUIDefine.WindowType.ShiLianZhiDiWindow);
        // Not the first entry, entered 2 times, bought 1, last mode 3.
        Link.Send(101515, (byte)1, (byte)2, (byte)1, (byte)3);
        HKShiLianManager manager = HKSingletonMonoBehaviour<HKShiLianManager>.GetInstance();
        Assert.False(manager.isFirstEnter);
        // EnterTimes reads 1, and the label sets it against the free daily count of 3 set above,
        // each number in its own colour tag.
        Assert.Equal(1, manager.Data.EnterTimes);
        Assert.Equal("[b5c9e5]1[-]/[878a91]3[-]", window.EnterTimesUILabel.text);
        Manager.CloseWindow(HKUIDefine.WindowType.ShiLianZhiDiWindow);
    }

    [Fact]
    public void TheDarkTowerShowsItsFloorsSweepsAndListsItsRanking()
    {
        RunningGame.InCity();
        Link.Clear();
        HKUIDarkTowerWindow window = Manager.OpenWindow<HKUIDarkTowerWindow>(HKUIDefine.WindowType.DarkTowerWindow);
        // Opening the window alone sends 105301, leading with byte 1.
        Assert.Equal(1, Link.Expect(105301).ReadByte());
        // Tower 1, floor type 2, best floor 30, now on 12.
        Link.Send(105301, (byte)1, (byte)2, 30, 12);
        // The label shows the current floor over the best: 12 and 30 give "12/30".
        Assert.Equal("12/30", window.floorLabel.text);

        Click(window.sweepBtn);
        Link.Request sweep = Link.Expect(105311);
        // The sweep request repeats the tower and floor type from the reply, 1 and 2.
        Assert.Equal(1, sweep.ReadByte());
        Assert.Equal(2, sweep.ReadByte());
        // The reply's first byte, 2, keys SweepDic; the (short)2 count precedes ids 10 and 11.
        Link.Send(105311, (byte)2, (short)2, 10, 11);
        Assert.Equal(new[] { 10, 11 }, HKSingletonInst<HKDarkTowerManager>.GetInstance().SweepDic[2]);
        Assert.True(window.sweep.gameObject.activeSelf);

        Click(window.rankBtn);
        Assert.Equal((byte)HKRankingListDefine.Type.DarkTower, Link.Expect(101310).ReadByte());
        // A ranking reply with no rows leaves the hero's own rank at HKI18NDefine.zanwu.
        Link.Send(101310, (byte)HKRankingListDefine.Type.DarkTower, 0, (short)0);
        Assert.Equal(HKI18NDefine.zanwu, window.rank.myRanking.text);
        Manager.CloseWindow(HKUIDefine.WindowType.DarkTowerWindow);
    }

    [Fact]
    public void TheLairUnlocksMatchesAnEnemyAndAttacksHim()
    {
        RunningGame.InCity();
        Link.Clear();
        HKDungeonNetData data = HKSingletonMonoBehaviour<HKDungeonNetData>.GetInstance();
        GameCoreLib.HKDungeonWindowManager window = Manager.OpenWindow<GameCoreLib.HKDungeonWindowManager>(HKUIDefine.WindowType.DungeonWindow);
        Link.Frames(1);
        Assert.True(window.m_unlockButton.gameObject.activeSelf);
        Click(window.m_unlockButton);
        Link.Expect(101221);
        Link.Send(101221, 1);
        Assert.False(window.m_unlockButton.gameObject.activeSelf);

        Click(window.m_matchButton);
        Assert.Equal(0, Link.Expect(101228).ReadByte());
        // One match today; enemy 901 "Gus", his lair level 3.
        Link.Send(101228, 1, 901, 3, "Gus", 40, 2, "Wolves");
        Assert.True(window.m_matchPlayerObject.activeSelf);
        Assert.Equal("Gus", data.m_dungeonAttackData.m_playerName);
        Click(window.m_attackButton);
        Link.Request attack = Link.Expect(101225);
        // The attack request names the matched enemy, 901 from the reply.
        Assert.Equal(901, attack.ReadInt());

        // Both of today's free matches used: the next match is refused.
        Link.Send(101228, 2, 902, 1, "Hal", 20, 0, "");
        Click(window.m_matchButton);
        Assert.False(Link.Sent(101228));
        Manager.CloseWindow(HKUIDefine.WindowType.DungeonWindow);
    }
}

// The rules the solo instance jobs rest on.
[Collection("data")]
public class InstanceRuleTests
{
    [Fact]
    public void AStagesBestPassAndAPlacedMercenaryAreKept()
    {
        RunningGame.InCity();
        HKChapterDataManager chapter = HKSingletonMonoBehaviour<HKChapterDataManager>.GetInstance();
        // 125 seconds shows as "02:05", two minutes and five seconds.
        Link.Send(101118, (short)4101, "Wolves", "Gus", 125, 9);
        Assert.Equal(4101, chapter.m_InstanceBastPass.m_instanceId);
        Assert.Equal("02:05", chapter.m_InstanceBastPass.m_passTimeStr);

        // A mercenary the roster holds, placed in room 1 at (3, 4).
        HKMercenBaseData mercen = new HKMercenBaseData { id = 5501 };
        // The mercenary goes into the roster before the reply that places 5501, and is taken out
        // at the end.
        HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().m_mercenNetData.Add(mercen);
        Assert.False(mercen.MercenInDungeon());
        Link.Send(101237, (byte)0, (byte)1, (short)3, (short)4, 5501);
        Assert.True(mercen.MercenInDungeon());
        Assert.Equal(3, mercen.m_indexH);
        Assert.Equal(4, mercen.m_indexV);
        HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().m_mercenNetData.Remove(mercen);
    }

    [Fact]
    public void LeavingWithoutPassingReportsNoRunDetails()
    {
        RunningGame.InCity();
        Link.Clear();
        HKGuanQiaPlay.Instance.data = new GuanQiaPlayData { dituId = 4102, PassTime = 40 };
        HKGuanQiaPlay.Instance.ApplayLeaveGuanQia(false);
        Link.Request leave = Link.Expect(101102);
        if (HKDevSystemConfig.RandomSeed)
        {
            leave.ReadShort();
        }
        Assert.Equal(0, leave.ReadByte());
        // Straight on to the spell fields: no pass time, injuries or drops.
        leave.ReadInt();
        leave.ReadInt();
        Assert.True(leave.AtEnd);
    }
}
