using VelbeLio;

/// <summary>
/// 今日充值金额 (HKDailyGiftDataManager.RechargeDayMoneyBack): the money topped up today (float).
/// The daily one-yuan claim state is then restored from it
/// (HKRequestDailyRechargeManager.DailyRechargeReceivedForRecharge, which reads that money).
/// The id 108307 and the layout are guesses: nothing in the code names them.
/// </summary>
public class C108307_RechargeDayMoney_Back
{
    public static void parseData()
    {
        HKSingletonMonoBehaviour<HKDailyGiftDataManager>.GetInstance().RechargeDayMoneyBack(HKNetWorkMessageBack.ReadFloat());
        HKRequestDailyRechargeManager.DailyRechargeReceivedForRecharge();
    }
}
