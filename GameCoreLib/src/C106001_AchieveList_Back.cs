using VelbeLio;

/// <summary>
/// 成就列表: the hero's achievement records, sent after joining the game. The command id is a guess
/// (no file names it: the first of the 1060xx achievement family, before the reward reply 106003);
/// so is the field order: a count (short), then each record as C106003_AchieveReward_Back.ReadAchieve
/// reads it.
/// </summary>
public class C106001_AchieveList_Back
{
    public static void parseData()
    {
        short _count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < _count; i++)
        {
            C106003_AchieveReward_Back.ReadAchieve();
        }
        HKSingletonMonoBehaviour<HKAchieveDataManager>.GetInstance().DealAllAchieveDataAfterRefershDataByServer();
    }
}
