/// <summary>
/// 七日礼包所在的模块:福利或合服活动
/// </summary>
public enum WealSevenGiftType
{
    WealModel,
    HeFuModel,
}
