/// <summary>
/// Shared constants for the daily gift screens: a channel id, tier labels for the flash-sale
/// screen, and the claim states that gift rows compare against.
/// </summary>
public class HKDailyGiftDefine
{
    /// <summary>
    /// 渠道ID
    /// </summary>
    public static string channel_id = "default";

    /// <summary>
    /// 根据闪购界面类型ID获取对应描述
    /// </summary>
    /// <param name="_type"></param>
    /// <returns></returns>
    public static string GetSuperExchangeDescByType(int _type)
    {

        // Types 0 to 3 map to player tiers; any other value returns an empty string.
        switch (_type)
        {
            case 0:
                return "Normal player";
            case 1:
                return "Silver VIP";
            case 2:
                return "Gold VIP";
            case 3:
                return "Diamond VIP";
            default:
                return string.Empty;
        }
    }

    /// <summary>
    /// Compared against the integer state that HKUIEveryDayBigGiftItem.SetBtnState reads for a
    /// gift's encoded key.
    /// </summary>
    public enum ReceiveType
    {
        CanReceive = 0,
        AlreadyReceived = 1,
    }
}
