using VelbeLio;

/// <summary>
/// 每日充值一档的状态变化 (HKDailyGiftDataManager.RechargeDayChangeSingle): the tier's id (int) and
/// its state (byte, HKDailyGiftDefine.ReceiveType). The id 108306 and the layout are guesses:
/// nothing in the code names them (the code has no claim request for a recharge-day tier).
/// </summary>
public class C108306_RechargeDayChangeSingle_Back
{
    public static void parseData()
    {
        int _id = HKNetWorkMessageBack.ReadInt();
        HKDailyGiftDefine.ReceiveType _type = (HKDailyGiftDefine.ReceiveType)HKNetWorkMessageBack.ReadByte();
        HKSingletonMonoBehaviour<HKDailyGiftDataManager>.GetInstance().RechargeDayChangeSingle(_id, _type);
    }
}
