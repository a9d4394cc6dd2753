using System.Collections.Generic;
using CatLib;
using ElnoDex;
using VelbeLio;

/// <summary>
/// 天梯积分(挑战次数)奖励: the ids of the rewards already claimed (the reply to
/// ReqLadderScoreRewardData), as InstalScoreRewardList takes them: a short count, then ints (a
/// guess).
/// </summary>
public class C102704_LadderScoreRewardData_Back
{
    public static void parseData()
    {
        HKSingletonMonoBehaviour<HKLadderDataManager>.GetInstance().InstalScoreRewardList(ReadIds());
        App.Make<IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.Global_Ladder_Score_Reward_Data_Back_Event, null);
    }

    /// <summary>A short count, then that many int ids.</summary>
    public static List<int> ReadIds()
    {
        List<int> ids = new List<int>();
        short count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < count; i++)
        {
            ids.Add(HKNetWorkMessageBack.ReadInt());
        }
        return ids;
    }
}
