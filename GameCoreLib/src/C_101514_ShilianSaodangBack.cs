/*
 * Handles the sweep reply: reads the kill count, adds the entry count, refreshes the buy-times
 * state, and passes the kill count to the sweep tip window if it exists.
 */
using VelbeLio;

public class C_101514_ShilianSaodangBack
{
    public static void parseData()
    {
        var killNum = HKNetWorkMessageBack.ReadByte();
        HKSingletonMonoBehaviour<HKShiLianManager>.GetInstance().AddEnterNum(HKNetWorkMessageBack.ReadByte());
        HKSingletonMonoBehaviour<HKShiLianManager>.GetInstance().BuyEnterTimes_Back();
        var saodangTip = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIShilianSaodangTip>(HKUIDefine.WindowType.ShiLianSaodangTip, false);
        if (null != saodangTip)
            saodangTip.SetData(killNum);
    }
}
