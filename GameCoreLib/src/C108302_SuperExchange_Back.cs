using VelbeLio;

/// <summary>
/// 超值兑换返回 (the reply to SuperExchangeRequest, 108302): the entry's id and the times it has
/// been exchanged today, in the order of HKDailyGiftDataManager.SuperExchangeChangeSingle's
/// arguments (a guess: int id, int times).
/// </summary>
public class C108302_SuperExchange_Back
{
    public static void parseData()
    {
        int _id = HKNetWorkMessageBack.ReadInt();
        int _num = HKNetWorkMessageBack.ReadInt();
        HKSingletonMonoBehaviour<HKDailyGiftDataManager>.GetInstance().SuperExchangeChangeSingle(_id, _num);
    }
}
