/// <summary>
/// 七日目标(及成长基金)奖励的状态
/// </summary>
public enum SevenDayTargetRewardState
{
    // HKSevenDayTargetDataCompare sorts targets by this order, so the order is a guess that puts
    // claimable first, then unfinished, then claimed. The server's 0/1/2 (未完成0，已完成1，已领取2)
    // are mapped by name in HKSevenDayTargetData.SetState, not cast.
    // Complete is the claimable state (reached, not yet claimed), as the data items set it and
    // the reward rows read it.
    Complete,
    NoComplete,
    GotReward,
}
