using VelbeLio;

/// <summary>
/// 任务列表: the hero's quests that the task manager holds (m_taskDic), sent after joining the game.
/// The command id is a guess (no file names it: the first of the 1008xx quest family, before accept
/// 100803); so is the field order: a count (short), then each quest as
/// C100803_TaskAccept_Back.ReadTask reads it.
/// </summary>
public class C100801_TaskList_Back
{
    public static void parseData()
    {
        HKSingletonMonoBehaviour<HKTaskManager>.GetInstance().ClearData();
        short _count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < _count; i++)
        {
            C100803_TaskAccept_Back.ReadTask();
        }
    }
}
