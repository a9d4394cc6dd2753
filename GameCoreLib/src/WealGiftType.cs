/// <summary>
/// 福利奖励类型，以byte发给服务器
/// </summary>
public enum WealGiftType
{
    // Guessed: only EatMeat is used; its number is what RequestWealReceiveReward sends. The
    // type byte's other numbers are named by their readers: 1 power and 2 level (WealRewardType),
    // 4 online (HKUIWealOnlineRewardItem), 6 merged-server seven-day (HKHeFuHuoDongWindow); the
    // meal takes 5 (3 is left to the welfare seven-day login, also a guess).
    EatMeat = 5,
}
