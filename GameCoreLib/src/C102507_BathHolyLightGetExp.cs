/*
 * Reads one long of bath exp and forwards it as EventUpdate_AllBathHolyExpValue only while
 * BathHolyLightWindow is open; otherwise the value is only logged and dropped.
 */
using ElnoDex;
using VelbeLio;

/// <summary>
/// 获取当层经验
/// </summary>
public class C102507_BathHolyLightGetExp
{
    public static void parseData()
    {
        long expValue = HKNetWorkMessageBack.ReadLong();
        HKDebug.Log("102507 expValue : " + expValue);
        if (HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.BathHolyLightWindow))
        {
            HKSingletonMonoBehaviour<HKEventController>.GetInstance().SendGlobleEvent(HKDispatcherEventDefine.EventUpdate_AllBathHolyExpValue, expValue);
        }
    }
}
