/// <summary>
/// Objective subclass whose constructor and UpdateData pass straight through to HKTaskObjective,
/// with nothing changed.
/// </summary>
public class HKTaskTypeObjectTotal : HKTaskObjective
{
    public HKTaskTypeObjectTotal(int _taskId) : base(_taskId)
    {
    }

    public override void UpdateData(HKTaskDefine.HKTaskState _state, int _taskProgress)
    {
        base.UpdateData(_state, _taskProgress);
    }
}
