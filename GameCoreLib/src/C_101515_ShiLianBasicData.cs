/*
 * Loads the trial's base data: a first-entry flag, entered and bought counts, and the last mode
 * id. It then triggers the city tips and the buy-times refresh.
 */
using VelbeLio;
using UnityEngine;

public class C_101515_ShiLianBasicData
{
    public static void parseData()
    {
        // A zero byte means first entry; any other value means not.
        HKSingletonMonoBehaviour<HKShiLianManager>.GetInstance().isFirstEnter =  (HKNetWorkMessageBack.ReadByte()==0)? true: false;
        HKDebug.Log($"是否是第一次进入试炼之地：{HKSingletonMonoBehaviour<HKShiLianManager>.GetInstance().isFirstEnter}", "g", "HKDEBUG");
        // The counts are written to the manager's Data object in place.
        var times = HKSingletonMonoBehaviour<HKShiLianManager>.GetInstance().Data;
        times.HasEnterTimes = HKNetWorkMessageBack.ReadByte();
        times.HasBuytimes = HKNetWorkMessageBack.ReadByte();
        HKSingletonMonoBehaviour<HKShiLianManager>.GetInstance().lastModelId = HKNetWorkMessageBack.ReadByte();
        HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().ShilianShowTips();
        HKSingletonMonoBehaviour<HKShiLianManager>.GetInstance().BuyEnterTimes_Back();
    }
}
