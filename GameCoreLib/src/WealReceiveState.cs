/// <summary>
/// 福利奖励的领取状态
/// </summary>
public enum WealReceiveState
{
    // HKWealPowerUpLevelDataManager.GetPowerUpLevelItemList sorts the gifts by this order, so the
    // order is a guess that puts claimable first, then not reached, then received (as
    // SevenDayTargetRewardState does). The server's 1/2/3 are mapped by name, not cast.
    CanReceive,
    CannotReceive,
    Received,
}
