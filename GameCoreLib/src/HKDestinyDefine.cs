/// <summary>
/// The lottery (chest) kinds, as table lottery_type values.
/// </summary>
public class HKDestinyDefine
{
    // Compared with the byte lottery_type of the lottery tables. No code fixes the
    // numbers; HKWingLotteryManager keeps only type 2 among gold and diamond rows, so 1, 2, 3 in
    // the order gold, diamond, VIP is a guess.
    public const int lotteryGoldType = 1;
    public const int lotteryDiamondType = 2;
    public const int lotteryVIPType = 3;
}
