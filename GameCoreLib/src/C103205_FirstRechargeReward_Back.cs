using VelbeLio;

/// <summary>
/// 首充奖励领取返回 (RequestFirstRechargeReward): the first-recharge stage now current. The field
/// is read as HKFirstRechargeDataManager.CurrStage, the data it sets; its layout is a guess.
/// </summary>
public class C103205_FirstRechargeReward_Back
{
    public static void parseData()
    {
        int _stageId = HKNetWorkMessageBack.ReadInt();
        HKSingletonMonoBehaviour<HKFirstRechargeDataManager>.GetInstance().CurrStage = _stageId;
        HKSingletonMonoBehaviour<HKFirstRechargeDataManager>.GetInstance().RefershFirstRechargeUI();
        HKSingletonMonoBehaviour<HKFirstRechargeDataManager>.GetInstance().RefershFirstRechargeBtnRedDot();
    }
}
