/*
 * Runs the quest screens of the running game. Quest, bounty, achievement and liveness replies are
 * sent through Link, and the test checks the data managers, window rows and reward window that
 * result. Rewards reads the reward window's item faces in slot order, and SendTasks packs quest
 * records behind their count. Claims are handed in only after the reward window closes, so each
 * claim test closes it before expecting the request. Tests that change the hero's level or class
 * restore them at the end.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The quest jobs through the running game: the quest list, the bounty board, the
// achievements and the liveness rewards, their requests read at the server end and the replies sent.
[Collection("data")]
public class TaskTests
{
    private static HKUIManager UI
    {
        get { return HKSingletonMonoBehaviour<HKUIManager>.GetInstance(); }
    }

    private static HKTaskManager Tasks
    {
        get { return HKSingletonMonoBehaviour<HKTaskManager>.GetInstance(); }
    }

    private static void Click(Component _c)
    {
        UICamera.Notify(_c.gameObject, "OnClick", null);
    }

    /// <summary>The items the reward window shows, "model x count" in order.</summary>
    public static string Rewards()
    {
        HKGetItemWindow window = UI.GetWindow<HKGetItemWindow>(HKUIDefine.WindowType.GetItemWindow);
        // Faces are sorted by their numeric names to keep slot order, giving a string such as
        // "1311x40,1312x2".
        return string.Join(",", window.GetComponentsInChildren<HKItemFace>().OrderBy(f => int.Parse(f.name)).Select(f => f.itemData.itemModelId + "x" + f.itemData.num));
    }

    /// <summary>The quest list as the server sends it: id, state, progress for each.</summary>
    private static void SendTasks(params int[] _records)
    {
        // Each record is three ints, so record i fills slots 1+i to 3+i. For example,
        // SendTasks(3001, 1, 3) becomes (short)1, (short)3001, (byte)1, 3.
        object[] fields = new object[1 + _records.Length];
        fields[0] = (short)(_records.Length / 3);
        for (int i = 0; i < _records.Length; i += 3)
        {
            fields[1 + i] = (short)_records[i];
            fields[2 + i] = (byte)_records[i + 1];
            fields[3 + i] = _records[i + 2];
        }
        Link.Send(100801, fields);
    }

    [Fact]
    public void TheQuestListShowsTheServersQuestsAndAClaimedQuestIsHandedInWhenItsRewardsClose()
    {
        RunningGame.InCity();
        // Three quests: 3002 in state 0, 3003 in state 2 and 3001 in state 1 with progress 3.
        SendTasks(3002, 0, 0, 3003, 2, 0, 3001, 1, 3);
        HKAllTaskListWindow window = UI.OpenWindow<HKAllTaskListWindow>(HKUIDefine.WindowType.TaskListWindow);
        window.OpenMenuItem(0);
        Link.Frames(2);
        HKAllTaskListItem[] rows = window.m_taskItemTable.GetComponentsInChildren<HKAllTaskListItem>();
        Assert.Equal("Temper the blade", Assert.Single(rows).m_taskNameLabel.text);
        // Quest 3001's progress of 3 out of 4 is appended in a colour tag.
        Assert.Equal("Temper[FFFFFFFF]  (3/4)[-]", rows[0].m_taskSamplerDes.text);

        Click(window.m_menuLit[1]);
        Link.Frames(2);
        rows = window.m_taskItemTable.GetComponentsInChildren<HKAllTaskListItem>();
        // A quest waiting to be handed in comes first.
        Assert.Equal(new[] { "Find Una", "Find Ed" }, rows.Select(r => r.m_taskNameLabel.text));
        Assert.Equal("Claim", rows[0].m_buttonDes.text);
        // The claimable quest lights tab 1's red dot.
        Assert.True(window.m_menuLit[1].spriteRed.gameObject.activeSelf);

        Link.Clear();
        Click(rows[0].m_operationButton);
        Assert.Equal("1311x40,1312x2", Rewards());
        UI.CloseWindow(HKUIDefine.WindowType.GetItemWindow);
        // The hand-in request appears only after the reward window closes.
        Assert.Equal(3003, Link.Expect(100805).ReadShort());
        // State 3 removes the quest from the manager and its row from the list.
        Link.Send(100805, (short)3003, (byte)3, 0);
        Assert.Null(Tasks.GetTaskById(3003));
        Assert.Equal(new[] { "Find Ed" }, window.m_taskItemTable.GetComponentsInChildren<HKAllTaskListItem>().Select(r => r.m_taskNameLabel.text));
        UI.CloseWindow(HKUIDefine.WindowType.TaskListWindow);
    }

    [Fact]
    public void AMainQuestTurningClaimableWhileItsTabIsOpenLightsTheMainBadge()
    {
        RunningGame.InCity();
        SendTasks(3001, 1, 3);
        HKAllTaskListWindow window = UI.OpenWindow<HKAllTaskListWindow>(HKUIDefine.WindowType.TaskListWindow);
        window.OpenMenuItem(0);
        Link.Frames(2);
        // The quest turning claimable (state 2) lights the open tab's badge at once.
        Link.Send(100804, (short)3001, (byte)2, 4);
        Assert.True(window.m_menuLit[0].spriteRed.gameObject.activeSelf);
        UI.CloseWindow(HKUIDefine.WindowType.TaskListWindow);
    }

    [Fact]
    public void TheBountyBoardShowsTheChapterAndAHuntsRewardIsAskedForWhenItsRewardsClose()
    {
        RunningGame.InCity();
        // Two hunts: 502 in state 1 and 503 in state 0.
        Link.Send(100861, (short)2, (short)502, (byte)1, (short)503, (byte)0);
        HKTaskXuanShangWindow window = UI.OpenWindow<HKTaskXuanShangWindow>(HKUIDefine.WindowType.Task_XuanShang);
        Assert.Equal("Wolves at the gate", window.m_chapterLabel.text);
        HKTaskXuanShangItem[] items = window.m_taskGrid.GetComponentsInChildren<HKTaskXuanShangItem>();
        Assert.Equal(new[] { "Clear the gate", "Kill ten wolves", "Kill the leader" }, items.Select(i => i.m_targetLabel.text));
        // Only the hunt whose reward is due has its button; the story quest waits for the hunts.
        Assert.Equal(new[] { false, true, false }, items.Select(i => i.m_rewardButton.gameObject.activeSelf));

        Link.Clear();
        Click(items[1].m_rewardButton);
        Assert.Equal("1311x50,1312x2", Rewards());
        UI.CloseWindow(HKUIDefine.WindowType.GetItemWindow);
        // The hunt's request is sent only once its rewards close.
        Assert.Equal(502, Link.Expect(100862).ReadShort());
        Link.Send(100862, (short)502, (byte)2);
        Link.Send(100862, (short)503, (byte)2);
        HKTaskXuanShangNetManager states = HKSingletonMonoBehaviour<HKTaskXuanShangNetManager>.GetInstance();
        // With both hunts taken the chapter's story quest is due.
        Assert.Equal(1, states.GetTaskState(501));
        Assert.Equal(new[] { true, false, false }, items.Select(i => i.m_rewardButton.gameObject.activeSelf));
        UI.CloseWindow(HKUIDefine.WindowType.Task_XuanShang);
    }

    [Fact]
    public void TheAchievementTabListsTheServersRecordsAndATakenRewardMarksItsAchievementDone()
    {
        RunningGame.InCity();
        // Each record: id, progress, completion time, state (1 claimable).
        Link.Send(106001, (short)2, 7001, 1L, 1500000000000L, (byte)1, 7002, 2L, 0L, (byte)0);
        HKRoleInfoWindow window = UI.OpenWindow<HKRoleInfoWindow>(HKUIDefine.WindowType.RoleInfoWindow);
        Click(window.menuItemAchieve);
        Link.Frames(2);
        // Rows are sorted by their numeric names, the order the list lays them out.
        HKUIAchieveItem[] items = window.achieveView.achievesList.AchieveList.GetComponentsInChildren<HKUIAchieveItem>().OrderBy(i => int.Parse(i.name)).ToArray();
        Assert.Equal(new[] { "First steps", "Sharp blade" }, items.Select(i => i.achieveName.text));
        // Progress of 2 out of 4 is shown in a red colour tag.
        Assert.Equal("Temper[ff5656](2/4)[-]", items[1].achieveDes.text);
        // Only the claimable achievement's button takes clicks.
        Assert.True(items[0].receiveBtn.GetComponent<Collider>().enabled);
        Assert.False(items[1].receiveBtn.GetComponent<Collider>().enabled);

        Link.Clear();
        Click(items[0].receiveBtn);
        Assert.Equal(7001, Link.Expect(106003).ReadInt());
        HKAchieveDataManager achieves = HKSingletonMonoBehaviour<HKAchieveDataManager>.GetInstance();
        int points = achieves.GetAllAchieveGotPoint();
        Link.Send(106003, 7001, 1L, 1500000000000L, (byte)2);
        // Taking 7001 adds its 10 points to the total.
        Assert.Equal(points + 10, achieves.GetAllAchieveGotPoint());
        // A done achievement goes after the others.
        items = window.achieveView.achievesList.AchieveList.GetComponentsInChildren<HKUIAchieveItem>();
        // The done achievement moves below the one still in progress.
        Assert.Equal(new[] { "Sharp blade", "First steps" }, items.OrderBy(i => int.Parse(i.name)).Select(i => i.achieveName.text));
        Assert.True(items.Single(i => i.achieveName.text == "First steps").receivedFlag.gameObject.activeSelf);
        UI.CloseWindow(HKUIDefine.WindowType.RoleInfoWindow);
    }

    [Fact]
    public void AnAchievementTheServerSendsAgainAsDoneAddsItsPointsOnce()
    {
        RunningGame.InCity();
        Link.Send(106001, (short)2, 7001, 1L, 1500000000000L, (byte)1, 7002, 2L, 0L, (byte)0);
        HKAchieveDataManager achieves = HKSingletonMonoBehaviour<HKAchieveDataManager>.GetInstance();
        int points = achieves.GetAllAchieveGotPoint();
        Link.Send(106003, 7001, 1L, 1500000000000L, (byte)2);
        // The same done record sent twice adds the 10 points only once.
        Link.Send(106003, 7001, 1L, 1500000000000L, (byte)2);
        Assert.Equal(points + 10, achieves.GetAllAchieveGotPoint());
    }

    [Fact]
    public void ALivenessBoxAndAnActivitysRewardShowWhatTheirTablesGiveTheHero()
    {
        RunningGame.InCity();
        HKSpriteData hero = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data;
        // The level and class are saved here and restored at the end, because the hero is shared
        // with other tests.
        int level = hero.level, occupation = hero.occupation;
        Link.SendHeroLevel(30);
        UI.CloseWindow(HKUIDefine.WindowType.PlayerLevelUpgrade);
        hero.occupation = 100;
        // Box 2's rewards are read at level 30 and class 100.
        Link.Send(100843, (byte)2);
        Assert.Equal("1311x300,1312x5", Rewards());
        // The activity's row at the hero's level, its items for every class or the hero's.
        Link.Send(100844, 801);
        Assert.Equal("1311x60,8111x1", Rewards());
        Link.SendHeroLevel(level);
        hero.occupation = occupation;
        UI.CloseWindow(HKUIDefine.WindowType.GetItemWindow);
    }

    [Fact]
    public void TheTrackerSendsTheHeroToTheReceiverOfAMainQuestDueForHandIn()
    {
        RunningGame.InCity();
        // Report back: given by character 7, handed in to character 8.
        SendTasks(3011, 2, 0);
        object route = null;
        System.Action<object> seen = o => route = o;
        // Event 1093 is captured for the click alone, then the listener is removed.
        HKEventSystem.getInstance().addEventListener(1093, seen);
        Click(UI.GetWindow<HKTaskProgressWindow>(HKUIDefine.WindowType.TaskProgressWindow).m_taskButton.transform);
        HKEventSystem.getInstance().removeEventListener(1093, seen);
        // The route is receiver 8, then 1.
        Assert.Equal(new[] { 8, 1 }, (int[])route);
        // An empty list clears the quest for later tests.
        SendTasks();
    }

    [Fact]
    public void AQuestRecordKeepsOnlyTableQuestsAQuestDueForHandInIsFullAndAFinishedMainQuestIsRemembered()
    {
        RunningGame.InCity();
        // Quest 9999 has no table row and is dropped; 3001 in state 2 reports progress 1.
        SendTasks(3001, 2, 1, 9999, 1, 0);
        // Waiting for hand-in, the progress is the total whatever the server counted.
        Assert.Equal(4, Tasks.GetTaskById(3001).m_progress);
        Assert.Null(Tasks.GetTaskById(9999));
        // This holds while 3001 waits for hand-in and turns false once state 3 finishes it.
        Assert.True(Tasks.HaveNoCommitTask_ByType(HKTaskDefine.HKTaskType.MainLine));
        Link.Send(100804, (short)3001, (byte)3, 0);
        Assert.Null(Tasks.GetTaskById(3001));
        Assert.Equal(3001, HKTaskManager.NewestFinishMainTaskId);
        Assert.False(Tasks.HaveNoCommitTask_ByType(HKTaskDefine.HKTaskType.MainLine));
    }

    [Fact]
    public void AnAchievementTurnedClaimableShowsItsTipAndOneStillInProgressDoesNot()
    {
        RunningGame.InCity();
        HKShowAchieveTipsTools tips = HKSingletonMonoBehaviour<HKShowAchieveTipsTools>.GetInstance();
        // The tips window is closed first, so the check below sees only what these replies open.
        UI.CloseWindow(HKUIDefine.WindowType.AchieveTipsWindow);
        Link.Send(106002, 7002, 3L, 0L, (byte)0);
        // Progress still in state 0 opens no tip.
        Assert.False(UI.IsOpen(HKUIDefine.WindowType.AchieveTipsWindow));
        Link.Send(106002, 7002, 4L, 0L, (byte)1);
        Assert.True(UI.IsOpen(HKUIDefine.WindowType.AchieveTipsWindow));
        HKUIAchieveTipsWindow window = UI.GetWindow<HKUIAchieveTipsWindow>(HKUIDefine.WindowType.AchieveTipsWindow);
        // The tip may sit in either slot; it shows the name and the 20 points.
        Assert.Contains(new[] { window.tipsUper, window.tipsDown }, t => t.AchieveName.text == "Sharp blade" && t.AchievePoint.text == "20");
        // The pending list is empty once the tip is shown.
        Assert.Empty(tips.needShowAchieveDataList);
        Assert.True(HKSingletonMonoBehaviour<HKAchieveDataManager>.GetInstance().isShowRedDotByOneType(1));
    }
}
