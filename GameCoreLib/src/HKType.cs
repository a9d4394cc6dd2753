/// <summary>
/// 公用的类型
/// </summary>
public class HKType
{
    /// <summary>
    /// 抽奖得到的奖励的种类，与HKMercenAndItemModel.recruityType比较
    /// </summary>
    public static class RewardItem
    {
        public const HKMercenAndItemModel.recruityType Mercen = HKMercenAndItemModel.recruityType.mercen;
    }
}
