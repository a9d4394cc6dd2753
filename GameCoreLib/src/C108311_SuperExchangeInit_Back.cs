using System.Collections.Generic;
using VelbeLio;

/// <summary>
/// 超值兑换今日已兑换次数 (HKDailyGiftDataManager.SuperExchangeInit): short count, then each entry's
/// id (int) and times exchanged (int). The id 108311 and the layout are guesses: nothing in the
/// code names them.
/// </summary>
public class C108311_SuperExchangeInit_Back
{
    public static void parseData()
    {
        HKSingletonMonoBehaviour<HKDailyGiftDataManager>.GetInstance().SuperExchangeInit(ReadCounts());
    }

    /// <summary>short count, then each id (int) and count (int).</summary>
    public static Dictionary<int, int> ReadCounts()
    {
        Dictionary<int, int> _dic = new Dictionary<int, int>();
        short _count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < _count; i++)
        {
            int _id = HKNetWorkMessageBack.ReadInt();
            _dic[_id] = HKNetWorkMessageBack.ReadInt();
        }
        return _dic;
    }
}
