using VelbeLio;

/// <summary>
/// 七日排行 - 领取排名奖励的结果(GetRankSevenReward的回复)
/// -----------协议内容--------------
/// 1	Int 	奖励id
/// 2	Int 	状态(0可领取 1已领取 -1不能领取)
/// The code names no field order: they are read in the order of UpdateRankReward's parameters
/// (a guess).
/// </summary>
public class C108503_GetRankSevenReward_Back
{
    public static void parseData()
    {
        int _rewardId = HKNetWorkMessageBack.ReadInt();
        HKSingletonMonoBehaviour<HKRankSevenNetData>.GetInstance().UpdateRankReward(_rewardId, HKNetWorkMessageBack.ReadInt());
        C108502_RankSevenInfo_Back.RefreshWindow();
    }
}
