/*
 * Drives the team, rift, ruins, world boss, treasure hunt and ranking screens inside the running
 * game, one scenario per test. Each test first enters the city and then opens a window through the
 * UI manager or sends a reply through Link. It either clicks a control with UICamera.Notify and
 * reads the request's fields in the order the client wrote them, or sends a reply with Link.Send
 * and checks the labels and manager state it produced. The UI, sprite and team managers are
 * singletons shared by every test, so team tests leave the team and close their window at the end.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The team instance jobs through the running game: a window opened by its type, its
// button clicked as the host does, the request read at the server end and the reply sent back.
[Collection("data")]
public class TeamTests
{
    /// <summary>
    /// The hero's own id, so that members and departures in the replies built below are recognised
    /// as the hero.
    /// </summary>
    private static int HeroId
    {
        get { return HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.id; }
    }

    private static HKUIManager Manager
    {
        get { return HKSingletonMonoBehaviour<HKUIManager>.GetInstance(); }
    }

    private static HKTeamDataManager Teams
    {
        get { return HKSingletonMonoBehaviour<HKTeamDataManager>.GetInstance(); }
    }

    // Until RunningGame.InCity() is in main: the running game at its login state, the server end
    // connected, a hero entered.
    private static void InCity()
    {
        RunningGame.InCity();
    }

    /// <summary>
    /// Builds one member as 15 values in a fixed order: id, name, a byte, level as a short, then
    /// fillers. Every team reply in this class reuses it.
    /// </summary>
    private static object[] Member(int id, string name, int level)
    {
        // As HKPlayerAvatarCommand.parseSingleInfo reads a player.
        return new object[] { id, name, (byte)1, (short)level, "", "", 0, 0, 0, (byte)0, 1000L, 0, 0, (byte)0, "" };
    }

    /// <summary>
    /// Flattens a header and members into one argument list for Link.Send. For example, a header of
    /// 3 values plus two members gives 3 + 15 + 15 = 33 values.
    /// </summary>
    private static object[] Join(params object[][] parts)
    {
        List<object> all = new List<object>();
        foreach (object[] p in parts) all.AddRange(p);
        return all.ToArray();
    }

    [Fact]
    public void TheTeamListPicksATargetListsItsTeamsAndJoinsOne()
    {
        InCity();
        // Starts without a team, since a team left by an earlier test would change the list window
        // and the leader checks.
        Teams.ExitTeam();
        HKUITeamListWindow list = Manager.OpenWindow<HKUITeamListWindow>(HKUIDefine.WindowType.TeamListWindow);
        // Cleared so that Expect below sees what the target click sends, not what opening the
        // window sent.
        Link.Clear();
        UICamera.Notify(list.btnTarget.gameObject, "OnClick", null);
        // The picker selects its default kind (the rift) on the frame after it lists the kinds.
        Assert.Equal((byte)HKTeamDefine.TeamType.Rift, Link.Expect(102810).ReadByte());

        // The server lists two teams of the Abyss target.
        Link.Send(102801, (byte)HKTeamDefine.TeamType.BattleOfAbyss, (byte)2,
            11, "Bob", (byte)1, (byte)2, (short)30, 5000L, (byte)1,
            12, "Cid", (byte)2, (byte)0, (short)41, 7000L, (byte)3);
        // The target comes from the reply's kind byte: the picker asked for Rift, but the list now
        // shows Abyss.
        Assert.Equal(HKTeamDefine.TeamType.BattleOfAbyss, list.CurrTarget.teamType);
        List<BaseListItem> rows = list.m_wrapList.getItemList();
        // The count byte 2 in the reply fixes the row count. Each row is id, name, two bytes,
        // level, a long and a byte.
        Assert.Equal(2, rows.Count);
        HKUITeamListItem bob = (HKUITeamListItem)rows[0], cid = (HKUITeamListItem)rows[1];
        Assert.Equal("Bob", bob.labelName.text);
        Assert.Equal("41", cid.labelLevel.text);
        // Cid's team is full: it has no join button.
        Assert.True(bob.btnJoin.gameObject.activeSelf);
        // Both rows are built from the same layout and differ only in their values, so the join
        // button is set from those values alone.
        Assert.False(cid.btnJoin.gameObject.activeSelf);

        Link.Clear();
        UICamera.Notify(bob.btnJoin.gameObject, "OnClick", null);
        // The join request carries the target kind, then the team id taken from the first field of
        // Bob's row (11).
        Link.Request join = Link.Expect(102803);
        Assert.Equal((byte)HKTeamDefine.TeamType.BattleOfAbyss, join.ReadByte());
        Assert.Equal(11, join.ReadInt());

        // Joined: Bob leads, the hero is the second member.
        Link.Send(102803, Join(new object[] { (byte)HKTeamDefine.TeamType.BattleOfAbyss, 77, (byte)2 }, Member(77, "Bob", 30), Member(HeroId, "Ann", 12)));
        // The reply is a header (Abyss, leader id 77, 2 members) plus two 15-value members, so 33
        // values in all. The hero's id in the second member is what makes IsHaveTeam true.
        Assert.True(Teams.IsHaveTeam());
        Assert.Equal(new[] { "Bob", "Ann" }, Teams.GetMyTeamPlayers().ConvertAll(p => p.playerAvtarVo.name_i18n));
        // The leader is id 77 from the header, not the hero.
        Assert.False(Teams.IsMyTeamLeader());

        // Bob quits: the hero is left alone and leads.
        Link.Send(102807, (byte)0, 77, HeroId, (byte)1);
        Assert.Equal(new[] { "Ann" }, Teams.GetMyTeamPlayers().ConvertAll(p => p.playerAvtarVo.name_i18n));
        // The departure layout is a 0 byte, the leaver, the new leader and a kind byte. Kind 1
        // hands the lead to the id given, here the hero.
        Assert.True(Teams.IsMyTeamLeader());
        // Closing the window and leaving the team keeps the shared singletons neutral for the next
        // test.
        Manager.CloseWindow(HKUIDefine.WindowType.TeamListWindow);
        Teams.ExitTeam();
    }

    [Fact]
    public void TheNobleRiftListsItsBossesFromTheServersKillsAndSetsARemind()
    {
        InCity();
        Link.SendHeroLevel(30);
        Manager.CloseWindow(HKUIDefine.WindowType.PlayerLevelUpgrade);
        Link.Clear();
        HKUIRiftNobleWindow window = Manager.OpenWindow<HKUIRiftNobleWindow>(HKUIDefine.WindowType.RiftNobleWindow);
        // Opening the window alone sends 107101, with the noble kind as its first byte.
        Assert.Equal((byte)HKRiftDefine.RiftType.RiftNobleWin, Link.Expect(107101).ReadByte());

        // The ogre was killed and comes back in 300 seconds; the lich is alive.
        Link.Send(107101, (byte)HKRiftDefine.RiftType.RiftNobleWin, (short)1, 3101, 1200L, 300, (byte)0);
        // The reply has one entry (boss 3101, damage 1200, 300 seconds, a byte), yet two rows
        // appear. The rows come from the bosses known to the window, and the reply only marks the
        // killed one.
        HKUIRiftTypeItem[] rows = window.grid.GetComponentsInChildren<HKUIRiftTypeItem>();
        Assert.Equal(new[] { "Noble Ogre", "Noble Lich" }, System.Array.ConvertAll(rows, r => r.labelBossName.text));
        Assert.True(rows[0].killedObj.activeSelf);
        // Comparing against the same helper keeps the check independent of how seconds are
        // formatted.
        Assert.Equal(CommonTools.GetMinHoursBySecond(300), rows[0].labelBossState.text);
        Assert.Equal("Wait to kill", rows[1].labelBossState.text);

        // The killed ogre is shown first, with its damage; its remind is set.
        Link.Frames(30);
        // After the frames run, the common panel holds the first row's boss, and its damage label
        // shows the reply's 1200.
        Assert.Equal("1200", window.riftCommonUI.labelSecondInjury.text);
        Link.Clear();
        UICamera.Notify(window.riftCommonUI.btnSetRemind.gameObject, "OnClick", null);
        Link.Request remind = Link.Expect(107103);
        // The remind request is the boss id, then 1 to turn the remind on.
        Assert.Equal(3101, remind.ReadInt());
        Assert.Equal(1, remind.ReadByte());
        Link.Send(107103, 3101, (byte)1);
        // The mark appears only once the reply echoing 3101 and 1 has come back.
        Assert.True(window.riftCommonUI.spriteSetRemind.gameObject.activeSelf);
        Manager.CloseWindow(HKUIDefine.WindowType.RiftNobleWindow);
    }

    [Fact]
    public void TheRuinsTasksListTheServersProgressAndClaimAReachedOne()
    {
        InCity();
        Link.Clear();
        HKUIRuinsTaskWindow window = Manager.OpenWindow<HKUIRuinsTaskWindow>(HKUIDefine.WindowType.RuinsTaskWindow);
        // Opening the window requests the task list with a leading byte of 1.
        Assert.Equal(1, Link.Expect(106202).ReadByte());

        // Task 6202 has 1 of 3 kills, task 6201 all 5: the reached one comes first.
        Link.Send(106202, (byte)1, 2, 6202, (byte)0, 1, 6201, (byte)0, 7);
        // The reply carries 7 kills for task 6201, but its row reads 5/5, so the shown count stops
        // at the task's goal.
        List<BaseListItem> rows = window.m_wrap.getItemList();
        HKUIRuinsTaskItem first = (HKUIRuinsTaskItem)rows[0], second = (HKUIRuinsTaskItem)rows[1];
        Assert.Contains("( 5/5 )", first.labelprogress.text);
        Assert.Contains("( 1/3 )", second.labelprogress.text);

        Link.Clear();
        UICamera.Notify(first.btnReceive.gameObject, "OnClick", null);
        Assert.Equal(6201, Link.Expect(106203).ReadInt());
        Link.Send(106203, 6201);
        // Claimed, task 6201 goes below the unclaimed one.
        Assert.Contains("( 1/3 )", first.labelprogress.text);
        Assert.True(second.AlreadyReceiveObj.activeSelf);
        Assert.False(second.btnReceive.gameObject.activeSelf);
        Manager.CloseWindow(HKUIDefine.WindowType.RuinsTaskWindow);
    }

    [Fact]
    public void TheTeamSceneShowsTheDamageRankingAndItsExitLeavesTheTeam()
    {
        InCity();
        // The hero made an Abyss team: it holds him alone, as its leader.
        Link.Send(102802, (byte)HKTeamDefine.TeamType.BattleOfAbyss);
        // A create reply holding only the team kind is enough to make the hero a team of one and
        // its leader.
        Assert.True(Teams.IsMyTeamLeader());
        HKUITeamSceneWindow window = Manager.OpenWindow<HKUITeamSceneWindow>(HKUIDefine.WindowType.TeamSceneWindow);

        // Bob's team leads the damage, the hero's comes second.
        Link.Send(107109, 2, (byte)2, "Bob", 9000L, 0.6f, (byte)1, "Ann", 4000L, 0.3f, 2, 4000L, 0.3f, 0);
        // The first entry's name "Bob" is shown as "BobTeam", while the hero's entry below shows
        // the name unchanged.
        Assert.Equal("BobTeam", window.hurt.hurtRankItems[0].labelName.text);
        Assert.Equal(CommonTools.ItemValueFormat(9000), window.hurt.hurtRankItems[0].labelHurt.text);
        Assert.Equal("Ann", window.hurt.hurtRankItems[1].labelName.text);
        // myHurtItem is the hero's own row, apart from the list, and takes rank 2 from the reply.
        Assert.Equal("2", window.hurt.myHurtItem.labelRankingNum.text);
        // Slots past the list show only their rank.
        Assert.Equal("3", window.hurt.hurtRankItems[2].labelRankingNum.text);

        // The team tab shows the hero's team; its exit asks to leave.
        UICamera.Notify(window.btnTeam.gameObject, "OnClick", null);
        // The team tab opens on the view for a hero who has a team.
        Assert.True(window.team.haveTeamObj.activeSelf);
        Link.Clear();
        UICamera.Notify(window.team.btnTeamExit.gameObject, "OnClick", null);
        // Only the request's id is checked; its fields are not read.
        Link.Expect(102807);
        // The hero is both the leaver and the new leader in this departure, and the team is gone
        // afterwards.
        Link.Send(102807, (byte)0, HeroId, HeroId, (byte)1);
        Assert.False(Teams.IsHaveTeam());
        Manager.CloseWindow(HKUIDefine.WindowType.TeamSceneWindow);
    }

    [Fact]
    public void TheAbyssFightShowsBothCampsCoresAndKillsFromTheServer()
    {
        InCity();
        HKBattleOfAbyssFightUIWindow window = Manager.OpenWindow<HKBattleOfAbyssFightUIWindow>(HKUIDefine.WindowType.BattleOfAbyssFightUIWindow);
        // The enemy camp's number is taken as one above the hero's, so a campType of 1 would give
        // 2.
        byte mine = (byte)HKScene_BattleOfAbyss.campType, theirs = (byte)(HKScene_BattleOfAbyss.campType + 1);

        // Kill counts go by the camp byte: the hero's camp fills killNumLabel_1 and the other camp
        // fills killNumLabel_2, whatever order the replies come in.
        Link.Send(107804, mine, 4);
        Link.Send(107804, theirs, 9);
        Assert.Equal("My killing: 4", window.killNumLabel_1.text);
        Assert.Equal("Enemy's Killing: 9", window.killNumLabel_2.text);

        Link.Send(107802, theirs, 0.25f);
        // The enemy core's share arrives as a float and lands unchanged on the second bar.
        Assert.Equal(0.25f, window.coreHpBar_2.value);
        Manager.CloseWindow(HKUIDefine.WindowType.BattleOfAbyssFightUIWindow);
    }

    [Fact]
    public void TheWorldBossWindowShowsTheServersBossesAndAsksToEnter()
    {
        InCity();
        Link.Clear();
        HKUIWorldBossWindow window = Manager.OpenWindow<HKUIWorldBossWindow>(HKUIDefine.WindowType.WorldBossWindow);
        // Opening the window sends the boss query; only its id is checked.
        Link.Expect(102902);

        // Today the titan, tomorrow the wyrm; 2 entries left, a revive costs 30 diamonds.
        Link.Send(102902, 4921, 4922, (byte)2, (byte)2, (byte)1, 10, 30, (byte)2, 601, 602);
        // Today's and tomorrow's bosses are the ids 4921 and 4922, shown by their names.
        Assert.Equal("Frost Titan", window.labelBossName.text);
        Assert.Equal("Ember Wyrm", window.labelNextBossName.text);
        Assert.Equal("2", window.labelEnterTimes.text);
        // The revive cost 30 is kept on the manager, not on the window.
        Assert.Equal(30, HKSingletonMonoBehaviour<HKWorldBossManager>.GetInstance().RebornNeedDamon);
        // The trailing (byte)2 counts the drop ids that follow, here 601 and 602.
        Assert.Equal(new List<int> { 601, 602 }, HKSingletonMonoBehaviour<HKWorldBossManager>.GetInstance().Data.DropsItems);

        Link.Clear();
        UICamera.Notify(window.btnEnter.gameObject, "OnClick", null);
        // The enter button sends 102901 and opens nothing before the reply.
        Link.Expect(102901);
        Manager.CloseWindow(HKUIDefine.WindowType.WorldBossWindow);
    }

    [Fact]
    public void TheTreasureHuntHubShowsItsCardsAndACardOpensItsWindow()
    {
        InCity();
        Link.SendHeroLevel(30);
        Manager.CloseWindow(HKUIDefine.WindowType.PlayerLevelUpgrade);
        // The DuoBao module's way opens the hub through its manager.
        HKSingletonMonoBehaviour<HKModulesOpenWindowManager>.GetInstance().JumpToModulesById((int)HKModuleDefine.moduleType.DuoBao);
        // The hub was opened by the module jump, so it is fetched, not opened again.
        DuoBaoWindow hub = Manager.GetWindow<DuoBaoWindow>(HKUIDefine.WindowType.DuoBaoWindow);
        HKUIOtherSystemCard[] cards = hub.CardRoot.GetComponentsInChildren<HKUIOtherSystemCard>();
        // The cards appear in child order under CardRoot.
        Assert.Equal(new[] { "Noble Rift", "Infernal Rift", "Ruins" }, System.Array.ConvertAll(cards, c => c.NameUiLabel.text));
        // The hero (level 30) has not unlocked the ruins (level 50).
        Assert.False(cards[1].LockUnit.gameObject.activeSelf);
        // At level 30 the infernal card is unlocked and the ruins card is locked.
        Assert.True(cards[2].LockUnit.gameObject.activeSelf);

        Link.Clear();
        UICamera.Notify(cards[1].gameObject, "OnClick", null);
        // Clicking a card opens its window directly. That window then sends the same 107101 query
        // as the noble window, with the infernal kind.
        Assert.True(Manager.IsOpen(HKUIDefine.WindowType.RiftInfernalWindow));
        Assert.Equal((byte)HKRiftDefine.RiftType.RiftInfernalWin, Link.Expect(107101).ReadByte());
        Manager.CloseWindow(HKUIDefine.WindowType.RiftInfernalWindow);
        Manager.CloseWindow(HKUIDefine.WindowType.DuoBaoWindow);
    }

    [Fact]
    public void TheTeamWindowShowsWhoJoinsAndRecruitsInTheWorldOnlyWithAText()
    {
        InCity();
        Link.Send(102802, (byte)HKTeamDefine.TeamType.BattleOfAbyss);
        HKUITeamInfoWindow window = Manager.OpenWindow<HKUITeamInfoWindow>(HKUIDefine.WindowType.TeamInfoWindow);
        // The target label follows the kind byte of the create reply.
        Assert.Equal("Abyss", window.labelTarget.text);
        // The hero alone fills slot 0 and has the leader icon.
        Assert.Equal("Ann", window.teamPlayerItems[0].labelName.text);
        Assert.True(window.teamPlayerItems[0].leaderIcon.activeSelf);

        // Bob joins the team: he takes the second slot.
        Link.Send(102807, Join(new object[] { (byte)1 }, Member(78, "Bob", 33)));
        // 102807 also carries arrivals: a leading 1 followed by one 15-value member, against a
        // leading 0 and ids for a departure.
        Assert.Equal("Bob", window.teamPlayerItems[1].labelName.text);
        Assert.Equal("Lv.33", window.teamPlayerItems[1].labelLevel.text);
        // The count includes the hero, so one arrival gives 2.
        Assert.Equal(2, Teams.GetMyTeamPlayserNum());

        // The recruit tip offers the target's text; a blank text is refused, a text goes out.
        UICamera.Notify(window.btnbattleOfAbyssWorldSend.gameObject, "OnClick", null);
        // The tip starts out filled with the target's recruit text.
        Assert.Equal("Recruit partners, fight against Abyss!", window.worldSendTip.inputName.value);
        window.worldSendTip.inputName.value = "   ";
        Link.Clear();
        UICamera.Notify(window.worldSendTip.btnSend.gameObject, "OnClick", null);
        // A text of spaces only is refused before anything is sent.
        Assert.False(Link.Sent(102811));
        window.worldSendTip.inputName.value = "Two more for the Abyss";
        UICamera.Notify(window.worldSendTip.btnSend.gameObject, "OnClick", null);
        // The typed text goes out as a string, unchanged.
        Assert.Equal("Two more for the Abyss", Link.Expect(102811).ReadString());

        Manager.CloseWindow(HKUIDefine.WindowType.TeamInfoWindow);
        Teams.ExitTeam();
    }

    [Fact]
    public void LeadershipPassesOnlyOnAQuitAndTheHeroExpelledLosesHisTeam()
    {
        InCity();
        // A team of three: a header (Abyss, leader 77, 3 members) plus 45 member values, with the
        // hero in the middle.
        Link.Send(102803, Join(new object[] { (byte)HKTeamDefine.TeamType.BattleOfAbyss, 77, (byte)3 }, Member(77, "Bob", 30), Member(HeroId, "Ann", 12), Member(79, "Cid", 20)));
        // Cid is expelled: Bob still leads.
        Link.Send(102807, (byte)0, 79, HeroId, (byte)2);
        Assert.Equal(new[] { "Bob", "Ann" }, Teams.GetMyTeamPlayers().ConvertAll(p => p.playerAvtarVo.name_i18n));
        Assert.True(Teams.GetSpriteIdForMyTeam(77).isLeader);
        // The hero is expelled: he has no team any more.
        Link.Send(102807, (byte)0, HeroId, 77, (byte)2);
        // An expel naming the hero as the leaver clears the hero's own team.
        Assert.False(Teams.IsHaveTeam());
    }

    [Fact]
    public void TheRiftTasksReplyKeepsEachKindsKillsClaimsAndEntries()
    {
        InCity();
        HKRiftDataManager rifts = HKSingletonMonoBehaviour<HKRiftDataManager>.GetInstance();
        // One reply fills the task data and the entry counts for several rift kinds at once. The
        // assertions below read back four of its fields.
        Link.Send(107107, (byte)2, (byte)1, 3, 10, 400, (byte)3, 1, 2, 50, (short)2, 8001, 8002, (byte)2, (byte)1, 4, (byte)3, 1);
        Assert.Equal(3, rifts.GetTaskData(HKRiftDefine.RiftType.RiftWin).dayKilledNum);
        Assert.Equal(400, rifts.GetTaskData(HKRiftDefine.RiftType.RiftWin).allLeijiNum);
        Assert.Equal(2, rifts.GetTaskData(HKRiftDefine.RiftType.RiftNobleWin).personalLeijiNum);
        Assert.Equal(4, rifts.GetEnterNum(HKRiftDefine.RiftType.RiftWin));
        Assert.Equal(1, rifts.GetEnterNum(HKRiftDefine.RiftType.RiftNobleWin));
        // A kill-count change replaces the counts of its kind alone.
        Link.Send(107110, (byte)1, 5, 11, 402);
        Assert.Equal(5, rifts.GetTaskData(HKRiftDefine.RiftType.RiftWin).dayKilledNum);
        Assert.Equal(2, rifts.GetTaskData(HKRiftDefine.RiftType.RiftNobleWin).personalLeijiNum);
    }

    [Fact]
    public void AKillLogOfAnotherBossIsDroppedAndTheShownBossesLogIsNewestFirst()
    {
        InCity();
        HKUIRiftWinTip tip = Manager.OpenWindow<HKUIRiftWinTip>(HKUIDefine.WindowType.RiftWinTip);
        HKUIRiftKilledLogTip log = (HKUIRiftKilledLogTip)tip.killedLogTip;
        Link.Clear();
        tip.SetData(HKRiftDefine.RiftType.RiftNobleWin, HKRiftDefine.RiftWinTipType.killedLogTip, 3101);
        // Setting the tip's data requests the log for boss 3101.
        Assert.Equal(3101, Link.Expect(107104).ReadInt());
        Link.Send(107104, 3102, (short)1, 100L, "Eve", (byte)0);
        // The log for 3102 is dropped because the tip shows 3101, so the list stays empty.
        Assert.Empty(log.m_wrap.getItemList());
        // Each entry is a damage value, a name and a reward count byte, followed by that many item
        // ids. Bob has 0 rewards and Cid has 1 (601).
        Link.Send(107104, 3101, (short)2, 100L, "Bob", (byte)0, 300L, "Cid", (byte)1, 601);
        List<object> shown = log.m_wrap.GetDataList();
        // The entries are shown in reverse order of the reply, so Cid, who comes last in the
        // reply, is first.
        Assert.Equal(new[] { "Cid", "Bob" }, shown.ConvertAll(o => ((HKUIRiftKilledLogTipItemModel)o).name));
        Assert.Equal(new List<int> { 601 }, ((HKUIRiftKilledLogTipItemModel)shown[0]).rewardItems);
        Manager.CloseWindow(HKUIDefine.WindowType.RiftWinTip);
    }

    [Fact]
    public void TheShenyunStageTimeAndGreedRepliesReachTheRankingPanel()
    {
        InCity();
        HKUISceneRankingWindow window = Manager.OpenWindow<HKUISceneRankingWindow>(HKUIDefine.WindowType.SceneRankingWindow);
        HKLandOfGodManager land = HKSingletonInst<HKLandOfGodManager>.GetInstance();
        // Stage 2 runs 90 seconds, the grade is A.
        Link.Send(107305, (byte)2, 90, (byte)2);
        Assert.Equal(2, land.nowEvaluate);
        Assert.Equal(90, land.time);
        Assert.Equal(string.Format(HKI18NDefine.WB_RankingWindow_Tips, 90, "A"), window.l_DaoJiShi.text);

        // Two greed effects left, then none.
        Link.Send(107304, (byte)2);
        // The tip combines the 2 effects left with the configured total from HKGameParam.
        Assert.Equal(string.Format(HKI18NDefine.LandOfGodTip7, 2, HKGameParam.tlys_effect_count), window.des.text);
        Link.Send(107304, (byte)0);
        // When no effects are left, the text switches to a different message instead of showing a
        // zero count.
        Assert.Equal(HKI18NDefine.LandOfGodTip6, window.des.text);
        Manager.CloseWindow(HKUIDefine.WindowType.SceneRankingWindow);
    }
}
