using VelbeLio;

/// <summary>
/// 组队充值进度变化 (HKDailyGiftDataManager.TeamRechargeChangeProgress): the tiers laid out as in
/// 108308 (short count, each id, players reached, claimed byte). The id 108310 and the layout are
/// guesses: nothing in the code names them.
/// </summary>
public class C108310_TeamRechargeProgress_Back
{
    public static void parseData()
    {
        HKSingletonMonoBehaviour<HKDailyGiftDataManager>.GetInstance().TeamRechargeChangeProgress(C108308_TeamRechargeInit_Back.ReadModels());
    }
}
