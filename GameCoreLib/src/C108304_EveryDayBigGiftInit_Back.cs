using System.Collections.Generic;
using VelbeLio;

/// <summary>
/// 每日大礼已购买的礼包 (HKDailyGiftDataManager.EveryDayBigGiftInit): short count, then each bought
/// gift's key (int: round x 10000 + day x 100 + shop id, as HKUIEveryDayBigGiftItem.SetBtnState
/// reads it). The id 108304 (its group's next free one) and the layout are guesses: nothing
/// in the code names them.
/// </summary>
public class C108304_EveryDayBigGiftInit_Back
{
    public static void parseData()
    {
        List<int> _list = new List<int>();
        short _count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < _count; i++)
        {
            _list.Add(HKNetWorkMessageBack.ReadInt());
        }
        HKSingletonMonoBehaviour<HKDailyGiftDataManager>.GetInstance().EveryDayBigGiftInit(_list);
    }
}
