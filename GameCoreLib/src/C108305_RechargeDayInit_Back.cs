using System.Collections.Generic;
using VelbeLio;

/// <summary>
/// 每日充值的状态 (HKDailyGiftDataManager.RechargeDayInit): the money topped up today (float),
/// short count, then each tier's id (int) and its state (byte, HKDailyGiftDefine.ReceiveType:
/// 0 claimable, 1 claimed). The id 108305 and the layout are guesses: nothing in the code names them.
/// </summary>
public class C108305_RechargeDayInit_Back
{
    public static void parseData()
    {
        float _money = HKNetWorkMessageBack.ReadFloat();
        Dictionary<int, HKDailyGiftDefine.ReceiveType> _dic = new Dictionary<int, HKDailyGiftDefine.ReceiveType>();
        short _count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < _count; i++)
        {
            int _id = HKNetWorkMessageBack.ReadInt();
            _dic[_id] = (HKDailyGiftDefine.ReceiveType)HKNetWorkMessageBack.ReadByte();
        }
        HKSingletonMonoBehaviour<HKDailyGiftDataManager>.GetInstance().RechargeDayInit(_money, _dic);
    }
}
