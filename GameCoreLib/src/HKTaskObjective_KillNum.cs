/// <summary>
/// Objective subclass whose constructor and UpdateData pass straight through to HKTaskObjective,
/// adding no behaviour.
/// </summary>
public class HKTaskObjective_KillNum : HKTaskObjective
{
    public HKTaskObjective_KillNum(int _taskId) : base(_taskId)
    {
    }

    public override void UpdateData(HKTaskDefine.HKTaskState _state, int _taskProgress)
    {
        base.UpdateData(_state, _taskProgress);
    }
}
