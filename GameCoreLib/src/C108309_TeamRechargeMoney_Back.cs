using VelbeLio;

/// <summary>
/// 组队充值:自己今日充值金额 (HKDailyGiftDataManager.TeamRechargeDayMoneyBack): float. The id 108309
/// and the layout are guesses: nothing in the code names them.
/// </summary>
public class C108309_TeamRechargeMoney_Back
{
    public static void parseData()
    {
        HKSingletonMonoBehaviour<HKDailyGiftDataManager>.GetInstance().TeamRechargeDayMoneyBack(HKNetWorkMessageBack.ReadFloat());
    }
}
