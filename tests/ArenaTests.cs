/*
 * Drives the PvP and ranking windows and their managers through network messages with the hero in
 * the city. A window is opened by its type or reached from the menu, a click sends a request that
 * Link.Expect reads by id, and a Link.Send reply changes labels, rows or manager fields that the
 * test then checks. ArenaTests follows whole jobs from opening to fight or sign-up, while
 * ArenaRuleTests sends single replies and checks the branch each one takes. AddRows puts the
 * statue and ranking-category rows in the shared data file, and Ranked builds a raw ranking row
 * for the 101310 reply.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Data.Sqlite;
using UnityEngine;
using Xunit;

// The PvP and ranking jobs through the running game, the hero in the city: a window
// opened by its type, its buttons clicked as the host does, the request read at the server end
// and the reply sent back; then the rules those jobs rest on.
[Collection("data")]
public class ArenaTests
{
    /// <summary>
    /// The UI manager singleton through which windows are opened, found and closed.
    /// </summary>
    private static HKUIManager Manager
    {
        get { return HKSingletonMonoBehaviour<HKUIManager>.GetInstance(); }
    }

    /// <summary>
    /// The player's hero, whose power the ladder's opponents copy and whose attack queue the
    /// bloody-land test fills.
    /// </summary>
    private static HKHeroL Hero
    {
        get { return HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero; }
    }

    /// <summary>The table rows these tests read, put in the data file with the others.</summary>
    public static void AddRows(SqliteConnection c)
    {
        JoinRows.Row(c, "activity_wzfz", "id", 1, "name_i18n", "King of War");
        // The big statue allows 5 collections a day and the small one 3; the statue window shows
        // those totals beside the counts the server sends.
        JoinRows.Row(c, "bjzc_shenxiang_config", "id", 1, "type", 1, "name_i18n", "Big Statue", "day_coll_num", 5, "show_reward", "", "avatar1_des_i18n", "Reward#Wings", "avatar2_des_i18n", "Reward#Blade");
        JoinRows.Row(c, "bjzc_shenxiang_config", "id", 2, "type", 2, "name_i18n", "Small Statue", "day_coll_num", 3, "show_reward", "");
        JoinRows.Row(c, "activity", "id", 3001, "time_des", "Every 2 h");
        JoinRows.Row(c, "activity", "id", 3002, "time_des", "20:00");
        // Level comes before FightValue by show_order, so opening the ranking window asks for the
        // Level list first.
        JoinRows.Row(c, "ranks_info", "rank_type", (int)HKRankingListDefine.Type.Level, "show_type", 1, "show_order", 1);
        JoinRows.Row(c, "ranks_info", "rank_type", (int)HKRankingListDefine.Type.FightValue, "show_type", 1, "show_order", 2);
    }

    /// <summary>
    /// Sends the click straight to the button; no frames are run after it.
    /// </summary>
    private static void Click(Component _button)
    {
        UICamera.Notify(_button.gameObject, "OnClick", null);
    }

    /// <summary>
    /// Collects the grid's rows of type T whose own objects are active, in hierarchy order, so
    /// hidden rows do not count.
    /// </summary>
    private static List<T> Rows<T>(Component _grid) where T : Component
    {
        return _grid.GetComponentsInChildren<T>().Where(r => r.gameObject.activeSelf).ToList();
    }

    [Fact]
    public void TheArenaShowsItsEntriesMatchesCancelsAndListsItsRankingByPlace()
    {
        RunningGame.InCity();
        Link.Clear();
        HKJingJiChang1V1Manager manager = HKSingletonMonoBehaviour<HKJingJiChang1V1Manager>.GetInstance();
        // Five entries a day and 10 vigor a match, with the hero holding only 9.
        HKGameParam.jingjichang_day_enter_num = 5;
        HKGameParam.pvp1v1NeedVigor = 10;
        Link.SendHeroProperties(HKPropertyType.当前PVP体力, 9);
        HKUIJingJiChang1V1Window window = Manager.OpenWindow<HKUIJingJiChang1V1Window>(HKUIDefine.WindowType.JingJiChang1V1MathWindow);
        Link.Expect(101308);
        // Record (level, per day, won, lost, points, max, drawn), then 2 entered and 1 bought.
        Link.Send(101308, 3, 10, 5, 2, 40, 200, 1, 2, 1);
        // The reply's record gives 5 wins. With 2 entered and 1 bought, the label shows 4 of 6:
        // the day's 5 plus the bought 1, minus the 2 used.
        Assert.Equal(5, manager.data.VictoryTimes);
        Assert.Equal("4/6", window.enterNumLabel.text);

        // Too little vigor: no join goes out.
        Click(window.matchBtn);
        // 9 vigor is below the 10 needed, so the match button sends no join.
        Assert.False(Link.Sent(101301));
        Link.SendHeroProperties(HKPropertyType.当前PVP体力, 10);
        Click(window.matchBtn);
        Link.Expect(101301);
        // The join reply switches to the matching view; cancelling sends 101307, and its reply
        // brings back the menu.
        Link.Send(101301);
        Assert.True(window.matchingRoot.activeSelf);
        Assert.False(window.menuRoot.activeSelf);
        Click(window.cancelBtn);
        Link.Expect(101307);
        Link.Send(101307);
        Assert.True(window.menuRoot.activeSelf);

        Click(window.rankingBtn);
        Link.Expect(101310);
        // Type 0 is the arena's ranking. Two rows are sent: Al with place 2 and 150 points, Bo
        // with place 1 and 180.
        Link.Send(101310, (byte)0, (short)2,
            2, 1, "Al", 1, 30, 150, 4, 0, 3,
            1, 2, "Bo", 1, 32, 180, 6, 1, 0);
        Assert.True(window.rankingRoot.activeSelf);
        List<HKJingJiChangRankingItem> rows = Rows<HKJingJiChangRankingItem>(window.rankingGrid);
        // Rows are shown by place, so Bo comes first though sent second.
        Assert.Equal(new[] { "Bo", "Al" }, rows.Select(r => r.m_playerName.text));
        Assert.Equal(new[] { "180", "150" }, rows.Select(r => r.m_scoreLabel.text));
        Manager.CloseWindow(HKUIDefine.WindowType.JingJiChang1V1MathWindow);
    }

    [Fact]
    public void TheArenaResultWindowShowsTheSettlementTheServerSends()
    {
        RunningGame.InCity();
        // A win: names, HP left, time, then honor 3, nothing, points 5, state 2, season points 1.
        Link.Send(101304, "Ann", 0.5f, "Bo", 0f, "01:20", 3, 0, 5, (byte)2, 1);
        // The settlement reply opens the result window by itself. A win shows the win panel with
        // both names and the fight's time.
        HK1V1JiesuanWindow window = Manager.GetWindow<HK1V1JiesuanWindow>(HKUIDefine.WindowType.Jingjichang1V1JJiesuanWindow);
        Assert.True(Manager.IsOpen(HKUIDefine.WindowType.Jingjichang1V1JJiesuanWindow));
        Assert.True(window.winwindow.activeSelf);
        Assert.False(window.failWindow.activeSelf);
        HK1V1JiesuanItem item = window.winwindow.GetComponent<HK1V1JiesuanItem>();
        Assert.Equal("Ann", item.role1Name.text);
        Assert.Equal("Bo", item.role2Name.text);
        Assert.Equal("01:20", item.time.text);
        Manager.CloseWindow(HKUIDefine.WindowType.Jingjichang1V1JJiesuanWindow);
    }

    [Fact]
    public void TheLadderListsItsOpponentsByRankAndChallengesOne()
    {
        RunningGame.InCity();
        Link.Clear();
        HKLadderWindow window = Manager.OpenWindow<HKLadderWindow>(HKUIDefine.WindowType.LadderWindow);
        // Opening the ladder sends 102702 with 3 as its first byte.
        Assert.Equal(3, Link.Expect(102702).ReadByte());
        // Both opponents are sent with the hero's own power.
        long power = Hero.Data.power;
        // Fights 4, rank 12, best 9, page 2, 3 free fights, cooldown over, then two opponents.
        Link.Send(102702, 4, 12, 9, (byte)2, 3, true, 0, (short)2,
            11, false, 501, "Cid", (byte)1, (short)33, "", "", 0, 0, 0, (byte)0, power, 0, 0, (byte)0, "",
            10, true, 502, "Dee", (byte)1, (short)35, "", "", 0, 0, 0, (byte)0, power, 0, 0, (byte)0, "");
        // Cid is sent with rank 11 and id 501, Dee with rank 10 and id 502. The list is ordered by
        // rank, so Dee comes first though sent second.
        Assert.Equal("12", window.myRankLabel.text);
        Assert.Equal("9", window.maxRankLabel.text);
        Assert.Equal("3", window.freeFightCountLabel.text);
        Assert.Equal("Dee", window.rankingList[0].nameLabel.text);
        Assert.Equal("Cid", window.rankingList[1].nameLabel.text);
        Assert.Equal("10", window.rankingList[0].rankLabel.text);

        Link.Clear();
        // Challenging Cid sends his id, 501, then a 0 byte.
        Click(window.rankingList[1].fightBtn);
        Link.Request fight = Link.Expect(102707);
        Assert.Equal(501, fight.ReadInt());
        Assert.Equal(0, fight.ReadByte());
        Manager.CloseWindow(HKUIDefine.WindowType.LadderWindow);
    }

    [Fact]
    public void TheRingWindowShowsTheRingAndSignsUpOnce()
    {
        RunningGame.InCity();
        Link.Clear();
        HKUILeiTaiSaiFunBenWindow window = Manager.OpenWindow<HKUILeiTaiSaiFunBenWindow>(HKUIDefine.WindowType.LeiTaiSaiFunBenWindow);
        Link.Expect(101325);
        // Open, 300 s left, not joined, 80 points, place 4, no ranking rows.
        Link.Send(101325, (byte)1, 300, (byte)0, 80, 4, (short)0);
        // The reply marks the ring open with 300 s left and the hero not signed up, so the join
        // button shows beside the points and place.
        Assert.Equal("Open", window.stateLabel.text);
        Assert.Equal("80", window.integralLabel.text);
        Assert.Equal("4", window.rankLabel.text);
        Assert.True(window.joinBtn.gameObject.activeSelf);
        Click(window.joinBtn);
        Link.Expect(101321);
        Link.Send(101321);
        // The sign-up reply sets the static sign-up flag, which stays set for later tests, and
        // hides the join button.
        Assert.True(HKLeiTaiSaiData.isBaoMing);
        Assert.False(window.joinBtn.gameObject.activeSelf);
        // Signed up already: a second press sends nothing.
        Click(window.joinBtn);
        Assert.False(Link.Sent(101321));
        Manager.CloseWindow(HKUIDefine.WindowType.LeiTaiSaiFunBenWindow);
    }

    [Fact]
    public void KingOfWarShowsItsLevelAndHoursAndEntersOnlyWhileSigningUp()
    {
        RunningGame.InCity();
        Link.Clear();
        HKKingOfWarWindow window = Manager.OpenWindow<HKKingOfWarWindow>(HKUIDefine.WindowType.KingOfWarWindow);
        Link.Expect(107001);
        // Level 40, the opening countdown (phase 1) with 600 s, the hours, no winner yet.
        Link.Send(107001, 40, (byte)1, 600, "20:30-21:00", 0, "", "", 0, 0, 0, 0);
        // Level 40 fills the limit label, and phase 1 names the unlock countdown.
        Assert.Equal("At least Lv. 40", window.lvLimitLabel.text);
        Assert.Equal("20:30-21:00", window.timeLimitLabel.text);
        Assert.Equal("Unlock Countdown", window.timeTypeLabel.text);
        // Not yet signing up: the enter button sends nothing.
        Click(window.entryBtn);
        // In phase 1 the enter button sends nothing.
        Assert.False(Link.Sent(107003));

        // The time reply moves to the sign-up phase (0).
        Link.Send(107002, (byte)0, 120);
        // The time reply with phase 0 and 120 s switches to the registration countdown. Only from
        // then on does the enter button send 107003.
        Assert.Equal("Registration Countdown", window.timeTypeLabel.text);
        Click(window.entryBtn);
        Link.Expect(107003);
        Manager.CloseWindow(HKUIDefine.WindowType.KingOfWarWindow);
    }

    [Fact]
    public void TheStatueWindowShowsEachStatuesCountsAndItsButtonAsksToEnterTheBattlefield()
    {
        RunningGame.InCity();
        Link.Clear();
        // The menu's battlefield button opens the battlefield on its statues tab.
        Click(Manager.GetWindow<HKMenuWindow>(HKUIDefine.WindowType.MenuWindow).btnKuafuzhan);
        // The statue window is reached through the battlefield window the menu opened, which is
        // the window closed at the end.
        HKUIKuafuzhanShenxiangWindow window = Manager.GetWindow<HKUIKuafuzhanShenxiangWindow>(HKUIDefine.WindowType.KuafuzhanShenxiangWindow);
        // items[1] holds the big statue, and its name is read from the data rows before any reply
        // comes.
        Assert.Equal("Big Statue", window.items[1].labelName.text);
        Link.Expect(110102);
        // Big: 2 statues, 4 collections left; small: 1 statue, none left.
        Link.Send(110102, 2, 4, 1, 0);
        // The big statue's label shows the 4 left and its daily 5; the small one's label shows its
        // daily 3, with none left.
        Assert.Contains("4", window.items[1].labelLastCollectionNum.text);
        Assert.Contains("5", window.items[1].labelLastCollectionNum.text);
        Assert.Contains("3", window.items[0].labelLastCollectionNum.text);
        // The enter button asks the server, with 110101, to enter the battlefield.
        Click(window.btnEnter);
        Link.Expect(110101);
        Manager.CloseWindow(HKUIDefine.WindowType.KuafuzhanWindow);
    }

    [Fact]
    public void HuntKillMatchesOnlyOnceStartedAndShowsTheMatchedPlayers()
    {
        RunningGame.InCity();
        Link.Clear();
        HKHuntKillManager manager = HKSingletonMonoBehaviour<HKHuntKillManager>.GetInstance();
        HKUIHuntKillWindow window = Manager.OpenWindow<HKUIHuntKillWindow>(HKUIDefine.WindowType.HuntKillWindow);
        // Not started: the enter button is refused.
        Link.Send(101360, false);
        // Until a start message says true, the enter button is refused and sends no match request.
        Click(window.btnEnter);
        Assert.False(Link.Sent(101361));

        Link.Send(101360, true);
        Assert.True(manager.HuntKillIsStart);
        Click(window.btnEnter);
        Link.Expect(101361);
        // Two players matching so far, 5 s.
        Link.Send(101361, (short)2, 77, "Ann", 1, (byte)1, 0, false, 88, "Eve", 2, (byte)1, 1, true, 5);
        // The reply lists Ann and Eve. The manager keeps them in send order, shows the matching
        // tip and sets its state to Matching.
        Assert.Equal(new[] { "Ann", "Eve" }, manager.heroList.Select(r => r.name));
        Assert.True(window.matchTip.matchingObj.activeSelf);
        Assert.Equal(HKHuntKillDefine.HuntKillMatchState.Matching, manager.huntKillMatchState);

        // The fight log button asks for 101372, and a reply with one entry hides the no-message
        // label.
        Click(window.btnFightLog);
        Link.Expect(101372);
        Link.Send(101372, (short)1, "2026-05-01", (short)2, 1, 1, 1, "Ann", 7, 3, 2, 10, 2, 2, 2, "Eve", 4, 1, 1, 5);
        Assert.False(window.fightLogTip.labelNoMess.gameObject.activeSelf);
        Manager.CloseWindow(HKUIDefine.WindowType.HuntKillWindow);
    }

    [Fact]
    public void LeavingTheBloodyLandStopsSendingTheHerosAttacksAndPosition()
    {
        RunningGame.InCity();
        HKHuntKillManager manager = HKSingletonMonoBehaviour<HKHuntKillManager>.GetInstance();
        // Entered as the chamber's countdown does, then left for the city.
        HKSingletonMonoBehaviour<HKLoadSceneManager>.GetInstance().LoadSceneAsyncByName("HKScene_XueXingZhiDi");
        // Waiting on the current scene name makes sure the scene's setup has run before the flag
        // is read.
        RunningGame.Until(() => GameCoreLib.Main.currentSceneName == "HKScene_XueXingZhiDi", "the hero is in the bloody land");
        // Inside the bloody land the manager allows position sending.
        Assert.True(manager.IsCanSendPostion);
        HKSingletonMonoBehaviour<HKLoadSceneManager>.GetInstance().LoadSceneAsyncByName("HKScene_MainCity");
        // The link is cleared only once the return to the city is complete, so the check below
        // sees just what was sent afterwards.
        RunningGame.UntilInCity("Ann");
        Link.Clear();
        try
        {
            // Leaving the bloody land turned position sending off.
            Assert.False(manager.IsCanSendPostion);
            // A hit queued in the city is not flushed to the server by the bloody land's timer.
            Hero.heroAttackPackageList[9011] = new Dictionary<int, List<HKAttackParams>> { { Hero.Data.id, new List<HKAttackParams> { new HKAttackParams { source = Hero, target = Hero } } } };
            // 40 frames give the attack timer time to run. An attack queued under 9011 for the
            // hero must still not go out as 100920.
            Link.Frames(40);
            Assert.False(Link.Sent(100920));
        }
        finally
        {
            // Whatever the assertions did, the attack sender is stopped, the flag reset, the room
            // window closed and the link cleared, so the next test starts without the bloody
            // land's state.
            HKSingletonMonoBehaviour<HKAttackMessageSendManager>.GetInstance().StopSendAttackMessage();
            manager.IsCanSendPostion = false;
            Manager.CloseWindow(HKUIDefine.WindowType.HuntKillRoomWindow);
            Link.Clear();
        }
    }

    [Fact]
    public void TheSeasonWindowAsksForTheSeasonAndShowsIt()
    {
        RunningGame.InCity();
        Link.Clear();
        Manager.OpenWindow<HKUISaijiWindow>(HKUIDefine.WindowType.SaijiWindow);
        Link.Expect(107401);
        // The season reply: two date strings, 3600, rank 7, 9, the last stage's name and a 1 byte.
        Link.Send(107401, "2026-05-01", "2026-06-01", 3600, (short)7, (short)9, "Gold", (byte)1);
        HKSaijiDataManager data = HKSingletonMonoBehaviour<HKSaijiDataManager>.GetInstance();
        // Rank 7, the stage name and the 1 byte behind HasRewardWangzhe are kept. The 3600 is kept
        // as 60, a sixtieth of it.
        Assert.Equal(7, data.MyRankNum);
        Assert.Equal("Gold", data.LastStageName);
        Assert.True(data.HasRewardWangzhe);
        Assert.Equal(60, data.LastTime);
        Manager.CloseWindow(HKUIDefine.WindowType.SaijiWindow);
    }

    [Fact]
    public void ARankingCategoryAsksForItsListAndTheWindowShowsItsRows()
    {
        RunningGame.InCity();
        Link.Clear();
        HKUIRankingListWindow_New window = Manager.OpenWindow<HKUIRankingListWindow_New>(HKUIDefine.WindowType.RankingListWindow);
        // The first category (Level) is asked for by itself.
        Assert.Equal((byte)HKRankingListDefine.Type.Level, Link.Expect(101310).ReadByte());
        // My rank is 2, and the two rows come from Ranked. The level label takes its number from
        // the row's level field, 55 for Ann.
        Link.Send(101310, (byte)HKRankingListDefine.Type.Level, 2, (short)2,
            Ranked(501, "Fay", 1, 60), Ranked(77, "Ann", 2, 55));
        List<HKUILevelTypeLittleItem> rows = Rows<HKUILevelTypeLittleItem>(window.rankGrid);
        Assert.Equal(new[] { "Fay", "Ann" }, rows.Select(r => r.PlayerName.text));
        Assert.Equal("Level:55", rows[1].PlayerLevel.text);
        Assert.Equal("2", window.myRankLabel.text);
        Manager.CloseWindow(HKUIDefine.WindowType.RankingListWindow);
    }

    /// <summary>One ranking row as the 101310 reply carries it (HKRankingListData_New's fields).</summary>
    private static byte[] Ranked(int _id, string _name, int _rank, int _level)
    {
        // Builds the row's bytes in the order HKRankingListData_New reads them. First come the id,
        // a zero, the rank, the name, a zero, a byte 1, the level and a long zero; zeros and an
        // empty string fill the rest.
        System.IO.MemoryStream s = new System.IO.MemoryStream();
        // Numbers are written with BitConverter's bytes reversed, which on a little-endian machine
        // gives big-endian order.
        void Int(int v) { byte[] b = System.BitConverter.GetBytes(v); System.Array.Reverse(b); s.Write(b, 0, 4); }
        void Long(long v) { byte[] b = System.BitConverter.GetBytes(v); System.Array.Reverse(b); s.Write(b, 0, 8); }
        // A string is a two-byte length, high byte first, followed by its UTF-8 bytes.
        void Str(string v) { byte[] b = System.Text.Encoding.UTF8.GetBytes(v); s.WriteByte((byte)(b.Length >> 8)); s.WriteByte((byte)b.Length); s.Write(b, 0, b.Length); }
        Int(_id); Int(0); Int(_rank); Str(_name); Int(0); s.WriteByte(1); Int(_level); Long(0);
        Int(0); Int(0); Int(0); Int(0); Str(""); Int(0); Int(0); Int(0); Int(0); Int(0); Int(0); Int(0); Int(0); Int(0); Int(0);
        Long(0); Long(0); Int(0); Long(0); Int(0); Int(0);
        return s.ToArray();
    }
}

// The rules the PvP jobs rest on: what each reply's branches show or keep.
[Collection("data")]
public class ArenaRuleTests
{
    /// <summary>
    /// The UI manager singleton the rule tests find and close windows through.
    /// </summary>
    private static HKUIManager Manager
    {
        get { return HKSingletonMonoBehaviour<HKUIManager>.GetInstance(); }
    }

    [Fact]
    public void KingOfWarsResultShowsAWinOrALossWithItsKiller()
    {
        RunningGame.InCity();
        // A result byte of 1 shows the win panel, and the reply opens the window by itself.
        Link.Send(107005, (byte)1, "");
        HKKingOfWarFightResultWindow window = Manager.GetWindow<HKKingOfWarFightResultWindow>(HKUIDefine.WindowType.KingOfWarFightResultWindow);
        Assert.True(window.winUI.activeSelf);
        Assert.False(window.failUI.activeSelf);
        // A second reply to the same window with 0 swaps to the loss panel and shows the killer
        // text.
        Link.Send(107005, (byte)0, "Bo killed you");
        Assert.False(window.winUI.activeSelf);
        Assert.True(window.failUI.activeSelf);
        Assert.Equal("Bo killed you", window.killerLabel.text);
        Manager.CloseWindow(HKUIDefine.WindowType.KingOfWarFightResultWindow);
    }

    [Fact]
    public void TheBattlefieldsChestStateKeepsAKnownTypeAndReadsAnUnknownOneAsNone()
    {
        RunningGame.InCity();
        HKKuafuzhanBossRewardServerModel chest = HKSingletonMonoBehaviour<HKKuafuzhanDataManager>.GetInstance().bossRewardServerModel;
        // The chest message is a reward type and a received flag: Camp, not yet received, shows
        // its red dot.
        Link.Send(110103, (byte)HKKuafuzhanDefine.BossRewardType.Camp, false);
        Assert.True(chest.IsShowRed(HKKuafuzhanDefine.BossRewardType.Camp));
        // Once Camp is received, its state is kept but no red dot remains for any type.
        Link.Send(110103, (byte)HKKuafuzhanDefine.BossRewardType.Camp, true);
        Assert.True(chest.IsReceived(HKKuafuzhanDefine.BossRewardType.Camp));
        Assert.False(chest.IsShowRed());
        // Type 9 is none of the known types, so the state falls back to None and no dot shows.
        Link.Send(110103, (byte)9, false);
        Assert.Equal(HKKuafuzhanDefine.BossRewardType.None, chest.receiveState);
        Assert.False(chest.IsShowRed());
    }

    [Fact]
    public void AHuntCancelledByTheServerEndsMatchingAndClosesTheTip()
    {
        RunningGame.InCity();
        HKHuntKillManager manager = HKSingletonMonoBehaviour<HKHuntKillManager>.GetInstance();
        HKUIHuntKillWindow window = Manager.OpenWindow<HKUIHuntKillWindow>(HKUIDefine.WindowType.HuntKillWindow);
        Link.Send(101360, true);
        // One player, whose room byte 2 reads as room B, with the match tip showing.
        Link.Send(101361, (short)1, 77, "Ann", 1, (byte)2, 0, false, 9);
        Assert.Equal(HKHuntKillDefine.HuntKillRoom.B, manager.heroList[0].room);
        Assert.True(window.matchTip.gameObject.activeSelf);
        // The server's cancel hides the tip, empties the player list and resets the state to None.
        Link.Send(101362);
        Assert.False(window.matchTip.gameObject.activeSelf);
        Assert.Empty(manager.heroList);
        Assert.Equal(HKHuntKillDefine.HuntKillMatchState.None, manager.huntKillMatchState);
        Manager.CloseWindow(HKUIDefine.WindowType.HuntKillWindow);
    }

    [Fact]
    public void ARankingListReplacesTheOneBeforeAndTypeZeroIsTheArenas()
    {
        RunningGame.InCity();
        HKRankingDataManager data = HKSingletonMonoBehaviour<HKRankingDataManager>.GetInstance();
        // A Wing list with place 4 and no rows leaves the list empty but keeps the place.
        Link.Send(101310, (byte)HKRankingListDefine.Type.Wing, 4, (short)0);
        Assert.Empty(data.GetRankingListDataByType(HKRankingListDefine.Type.Wing));
        Assert.Equal(4, data.GetMyRankingByType(HKRankingListDefine.Type.Wing));
        // A later Wing reply replaces the earlier one, including a place of 0.
        Link.Send(101310, (byte)HKRankingListDefine.Type.Wing, 0, (short)0);
        Assert.Equal(0, data.GetMyRankingByType(HKRankingListDefine.Type.Wing));
        // Type 0: the arena's rows, kept by place; the typed lists are left alone.
        Link.Send(101310, (byte)0, (short)1, 3, 3, "Cy", 1, 20, 90, 1, 1, 1);
        Assert.Equal("Cy", HKSingletonMonoBehaviour<HKJingJiChang1V1Manager>.GetInstance().RankingDataDict[3].RoleName);
        Assert.Null(data.GetRankingListDataByType(HKRankingListDefine.Type.None));
    }
}
