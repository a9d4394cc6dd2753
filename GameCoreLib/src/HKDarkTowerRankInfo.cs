/*
 * One reward tier: the items granted for a range of ranks.
 */
using System.Collections.Generic;

/// <summary>
/// 黑暗之塔按排名发的奖励:第min_rank到max_rank名
/// </summary>
public class HKDarkTowerRankInfo
{
    public int min_rank;
    public int max_rank;
    public List<RewardItem> rewardList = new List<RewardItem>();
}
