/// <summary>
/// 限时礼包定义
/// </summary>
public class HKTimeLimitGiftPackageDefine
{
    /// <summary>
    /// 礼包的触发条件，与服务器发来的条件类型比较
    /// </summary>
    public enum ETriggerType
    {
        // The numbers are a guess.
        ET_CHANGESHAPE = 1,
        ET_HEROSKILL = 2,
        ET_EXCHANGE = 3,
        ET_STRENGTH = 4,
    }
}
