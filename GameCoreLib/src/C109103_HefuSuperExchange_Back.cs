using VelbeLio;

/// <summary>
/// 合服超值兑换返回 (the reply to HefuSuperExchangeRequest, 109103): the entry's id and the times
/// it has been exchanged, in the order of HKHefuDataManager.SuperExchangeChangeSingle's arguments
/// (a guess: int id, int times).
/// </summary>
public class C109103_HefuSuperExchange_Back
{
    public static void parseData()
    {
        int _id = HKNetWorkMessageBack.ReadInt();
        int _num = HKNetWorkMessageBack.ReadInt();
        HKSingletonMonoBehaviour<HKHefuDataManager>.GetInstance().SuperExchangeChangeSingle(_id, _num);
    }
}
