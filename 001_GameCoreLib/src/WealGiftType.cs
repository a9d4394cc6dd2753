/// <summary>
/// 福利奖励类型，以byte发给服务器
/// </summary>
public enum WealGiftType
{
    // Guessed: only EatMeat is used; its number is what RequestWealReceiveReward sends.
    EatMeat = 1,
}
