using VelbeLio;

/// <summary>
/// 接取任务返回 (TaskAccept): the accepted quest's new state, handed to HKTaskManager.UpdateTaskObjective.
/// Field order guessed (no code names it), in the order of UpdateTaskObjective's
/// parameters: the quest id (short, as the quest requests send it), its state (byte, HKTaskState)
/// and its progress (int). The progress (100804) and finish (100805) replies and the quest list read
/// the same record.
/// </summary>
public class C100803_TaskAccept_Back
{
    public static void parseData()
    {
        ReadTask();
    }

    /// <summary>
    /// One quest record: id, state, progress; handed to the task manager.
    /// </summary>
    public static void ReadTask()
    {
        int _taskId = HKNetWorkMessageBack.ReadShort();
        HKTaskDefine.HKTaskState _state = (HKTaskDefine.HKTaskState)HKNetWorkMessageBack.ReadByte();
        int _progress = HKNetWorkMessageBack.ReadInt();
        HKSingletonMonoBehaviour<HKTaskManager>.GetInstance().UpdateTaskObjective(_taskId, _state, _progress);
    }
}
