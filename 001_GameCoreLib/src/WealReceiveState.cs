/// <summary>
/// 福利奖励的领取状态
/// </summary>
public enum WealReceiveState
{
    CannotReceive,
    CanReceive,
    Received,
}
