/// <summary>
/// Objective subclass whose constructor and UpdateData pass straight through to HKTaskObjective,
/// changing nothing.
/// </summary>
public class HKTaskObjective_CollectNum : HKTaskObjective
{
    public HKTaskObjective_CollectNum(int _taskId) : base(_taskId)
    {
    }

    public override void UpdateData(HKTaskDefine.HKTaskState _state, int _taskProgress)
    {
        base.UpdateData(_state, _taskProgress);
    }
}
