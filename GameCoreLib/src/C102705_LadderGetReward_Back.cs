using CatLib;
using ElnoDex;
using VelbeLio;

/// <summary>
/// 天梯领奖: the reward claimed (the reply to ReqLadderGetReward), read as it was sent: the type
/// byte (1 ranking, 2 score; HKLadderRankingRewardUI/HKLadderScoreRewardUI.RewardType), then the
/// id (a guess). The reward is marked claimed and the panel that shows it told.
/// </summary>
public class C102705_LadderGetReward_Back
{
    public static void parseData()
    {
        byte type = HKNetWorkMessageBack.ReadByte();
        int id = HKNetWorkMessageBack.ReadInt();
        HKLadderDataManager data = HKSingletonMonoBehaviour<HKLadderDataManager>.GetInstance();
        if (type == HKLadderRankingRewardUI.RewardType)
        {
            HKLadderRankingRewardVo vo = data.rankingRewardList != null ? data.GetRankingRewardDataById(id) : null;
            if (vo != null)
            {
                vo.geter = true;
            }
            App.Make<IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.Global_Ladder_Rinking_Reward_Get_Back_Event, id);
        }
        else
        {
            HKLadderScoreRewardVo vo = data.scoreRewardList != null ? data.GetScoreRewardDataById(id) : null;
            if (vo != null)
            {
                vo.geter = true;
            }
            App.Make<IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.Global_Ladder_Score_Reward_Get_Back_Event, id);
        }
    }
}
