using VelbeLio;

/// <summary>
/// 领取组队充值奖励返回 (the reply to TeamRechargeReceiveRequest, 108303): the claimed tier's id
/// (int), handed to HKDailyGiftDataManager.TeamRechargeChangeReceived. The layout is a guess.
/// </summary>
public class C108303_TeamRechargeReceive_Back
{
    public static void parseData()
    {
        HKSingletonMonoBehaviour<HKDailyGiftDataManager>.GetInstance().TeamRechargeChangeReceived(HKNetWorkMessageBack.ReadInt());
    }
}
