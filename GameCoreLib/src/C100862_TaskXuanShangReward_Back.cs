using VelbeLio;

/// <summary>
/// 悬赏任务领取奖励返回 (GetTaskXuanShangReward): the bounty quest's new state, handed to
/// HKTaskXuanShangNetManager.UpdateTask. Field order guessed (no code names it), in the
/// order of UpdateTask's parameters: the quest id (short, as the request sends it), its state (byte:
/// 0 not done, 1 reward to take, 2 taken). The bounty list reads the same record.
/// </summary>
public class C100862_TaskXuanShangReward_Back
{
    public static void parseData()
    {
        ReadTask();
    }

    public static void ReadTask()
    {
        int _taskId = HKNetWorkMessageBack.ReadShort();
        int _state = HKNetWorkMessageBack.ReadByte();
        HKSingletonMonoBehaviour<HKTaskXuanShangNetManager>.GetInstance().UpdateTask(_taskId, _state);
    }
}
