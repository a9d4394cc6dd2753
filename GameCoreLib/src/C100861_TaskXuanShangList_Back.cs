using VelbeLio;

/// <summary>
/// 悬赏任务列表: the states of the hero's bounty quests. Every quest of the bounty table starts at 0
/// (HKTaskXuanShangNetManager.InitWithData), then each sent one takes its state. The command id is a
/// guess (no file names it: the one before the reward reply 100862); so is the field order: a count
/// (short), then each quest as C100862_TaskXuanShangReward_Back.ReadTask reads it.
/// </summary>
public class C100861_TaskXuanShangList_Back
{
    public static void parseData()
    {
        HKSingletonMonoBehaviour<HKTaskXuanShangNetManager>.GetInstance().InitWithData();
        short _count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < _count; i++)
        {
            C100862_TaskXuanShangReward_Back.ReadTask();
        }
    }
}
