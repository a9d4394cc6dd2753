/// <summary>
/// 任务完成提交返回 (TaskFinishSubmit, sent when the reward window closes): the handed-in quest's
/// state, one record as C100803_TaskAccept_Back.ReadTask reads it (field order guessed there); a
/// FINISHED quest leaves the task manager.
/// </summary>
public class C100805_TaskFinishSubmit_Back
{
    public static void parseData()
    {
        C100803_TaskAccept_Back.ReadTask();
    }
}
