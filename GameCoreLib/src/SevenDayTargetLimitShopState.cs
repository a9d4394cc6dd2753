/// <summary>
/// 七日目标限购商品状态(可购买1，已购买2)
/// </summary>
public enum SevenDayTargetLimitShopState
{
    NoBuy = 1,
    Buyed = 2,
}
