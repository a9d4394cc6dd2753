/*
 * One reward tier: the items granted for a range of cleared tower floors.
 */
using System.Collections.Generic;

/// <summary>
/// 黑暗之塔按通关层数发的奖励:min_floor到max_floor层
/// </summary>
public class HKDarkTowerFloorInfo
{
    public int min_floor;
    public int max_floor;
    public List<RewardItem> rewardList = new List<RewardItem>();
}
