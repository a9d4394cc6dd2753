using System.Linq;
using UnityEngine;
using Xunit;

// The quest jobs (J028-J031) through the running game: the quest list, the bounty board, the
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
        return string.Join(",", window.GetComponentsInChildren<HKItemFace>().OrderBy(f => int.Parse(f.name)).Select(f => f.itemData.itemModelId + "x" + f.itemData.num));
    }

    /// <summary>The quest list as the server sends it: id, state, progress for each.</summary>
    private static void SendTasks(params int[] _records)
    {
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
        SendTasks(3002, 0, 0, 3003, 2, 0, 3001, 1, 3);
        HKAllTaskListWindow window = UI.OpenWindow<HKAllTaskListWindow>(HKUIDefine.WindowType.TaskListWindow);
        // The tabs are told apart by their objects' names in the window's prefab.
        window.m_menuLit[0].gameObject.name = "1_Button_Main";
        window.m_menuLit[1].gameObject.name = "2_Button_Branch";
        window.OpenMenuItem(0);
        Link.Frames(2);
        HKAllTaskListItem[] rows = window.m_taskItemTable.GetComponentsInChildren<HKAllTaskListItem>();
        Assert.Equal("Temper the blade", Assert.Single(rows).m_taskNameLabel.text);
        Assert.Equal("Temper[FFFFFFFF]  (3/4)[-]", rows[0].m_taskSamplerDes.text);

        Click(window.m_menuLit[1]);
        Link.Frames(2);
        rows = window.m_taskItemTable.GetComponentsInChildren<HKAllTaskListItem>();
        // A quest waiting to be handed in comes first.
        Assert.Equal(new[] { "Find Una", "Find Ed" }, rows.Select(r => r.m_taskNameLabel.text));
        Assert.Equal("Claim", rows[0].m_buttonDes.text);
        Assert.True(window.m_menuLit[1].spriteRed.gameObject.activeSelf);

        Link.Clear();
        Click(rows[0].m_operationButton);
        Assert.Equal("1311x40,1312x2", Rewards());
        UI.CloseWindow(HKUIDefine.WindowType.GetItemWindow);
        Assert.Equal(3003, Link.Expect(100805).ReadShort());
        Link.Send(100805, (short)3003, (byte)3, 0);
        Assert.Null(Tasks.GetTaskById(3003));
        Assert.Equal(new[] { "Find Ed" }, window.m_taskItemTable.GetComponentsInChildren<HKAllTaskListItem>().Select(r => r.m_taskNameLabel.text));
        UI.CloseWindow(HKUIDefine.WindowType.TaskListWindow);
    }
}
