/// <summary>
/// 开服活动和合服活动的类型
/// </summary>
public class HKOpenServiceActivityDefine
{
    /// <summary>
    /// 开服活动
    /// </summary>
    public enum type
    {
        // None is the "no activity" value; the order of the others is a guess.
        None,
        Leijixiaofei,
        Lianchonghaoli,
        Duobaokuanghuan,
        Xingyunchoujiang,
        DailyRecharge_Meiriyiyuan,
        DailyRecharge_Yiyuanduobao,
        RechargeDay,
        TeamRecharge,
        EveryDayBigGift,
        SuperExchange,
    }

    /// <summary>
    /// 合服活动，服务器以int发来(HefuOpenServiceActivity_109102_Back)
    /// </summary>
    public enum HefuType
    {
        // The server sends these as ints; the numbers are a guess.
        None,
        SuperExchange,
        Lianchonghaoli,
        Leijixiaofei,
        Qirilibao,
    }
}
