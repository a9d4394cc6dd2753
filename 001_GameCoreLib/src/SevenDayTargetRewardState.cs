/// <summary>
/// 七日目标奖励状态
/// </summary>
public enum SevenDayTargetRewardState
{
    // The first three follow the server's 0/1/2 (未完成0，已完成1，已领取2) as HKSevenDayTargetData.SetState maps them.
    NoComplete,
    Complete,
    GotReward,
    CanReward,
    NoGetReward,
}
