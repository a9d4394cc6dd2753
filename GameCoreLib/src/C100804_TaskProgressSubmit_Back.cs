/// <summary>
/// 任务进度提交返回 (TaskProgressSubmit): the quest's state and progress after the submit, one record
/// as C100803_TaskAccept_Back.ReadTask reads it (field order guessed there).
/// </summary>
public class C100804_TaskProgressSubmit_Back
{
    public static void parseData()
    {
        C100803_TaskAccept_Back.ReadTask();
    }
}
