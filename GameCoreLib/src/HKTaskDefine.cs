/// <summary>
/// Task kinds, task states and task target kinds.
/// </summary>
public class HKTaskDefine
{
    /// <summary>
    /// Cast from table_task.target_type; no code fixes a number to a name, so the
    /// order here is a guess.
    /// </summary>
    public enum HKTargetType
    {
        FindNpc,
        PassFuBen,
        Player_UpgradeLevel,
        Equip_Intensity,
        Equip_Intensity_All,
        Equip_JinLian,
        Equip_JinLian_All,
    }

    /// <summary>
    /// Cast from table_task.task_type; None is 0, the rest a guess.
    /// </summary>
    public enum HKTaskType
    {
        None,
        MainLine,
        Branch,
    }

    /// <summary>
    /// A task's progress: can be accepted, accepted and not done, done and not handed in, handed in.
    /// </summary>
    public enum HKTaskState
    {
        CanAccept,
        UNFINISHED,
        NoSubmit,
        FINISHED,
    }
}
