using XLua;

/// <summary>
/// 每日礼包(每日大礼、超值兑换、组队充值)和合服超值兑换的请求与返回。
/// The request ids are a guess: no code names them.
/// </summary>
[Hotfix]
[LuaCallCSharp]
public class HKRequestDailyGiftManager
{
    /// <summary>
    /// 超值兑换
    /// </summary>
    public static void SuperExchangeRequest(int _id)
    {
        HKRequestManager.getInstance().SendParams(108302, _id);
    }

    /// <summary>
    /// 领取组队充值奖励
    /// </summary>
    public static void TeamRechargeReceiveRequest(int _id)
    {
        HKRequestManager.getInstance().SendParams(108303, _id);
    }

    /// <summary>
    /// 合服超值兑换
    /// </summary>
    public static void HefuSuperExchangeRequest(int _id)
    {
        HKRequestManager.getInstance().SendParams(109103, _id);
    }

    /// <summary>
    /// 108301 每日大礼购买返回
    /// </summary>
    public static void EveryDayBigGiftBuyBack(int _id)
    {
        HKSingletonMonoBehaviour<HKDailyGiftDataManager>.GetInstance().EveryDayBigGiftBuyBack(_id);
    }
}
