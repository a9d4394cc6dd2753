using System.Collections.Generic;
using CatLib;
using ElnoDex;
using VelbeLio;

/// <summary>
/// 天梯排名奖励: the ids of the rank rewards already claimed (the reply to
/// ReqLadderRankingRewardData), as InstallRankingRewardList takes them: a short count, then ints
/// (a guess).
/// </summary>
public class C102703_LadderRankingRewardData_Back
{
    public static void parseData()
    {
        HKSingletonMonoBehaviour<HKLadderDataManager>.GetInstance().InstallRankingRewardList(C102704_LadderScoreRewardData_Back.ReadIds());
        App.Make<IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.Global_Ladder_Rinking_Reward_Data_Back_Event, null);
    }
}
