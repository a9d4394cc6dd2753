/*
 * Reads the bath activity's total exp and marks the data manager finished before broadcasting
 * EventComplete_BathHolyLight with that total, so listeners already see HasFinished as true.
 */
using ElnoDex;
using VelbeLio;

/// <summary>
/// 获取完完后
/// </summary>
public class C102508_BathHolyLightAllExp
{
    public static void parseData()
    {
        long allExp = HKNetWorkMessageBack.ReadLong();
        HKDebug.Log("102508 allExp : " + allExp);
        HKSingletonMonoBehaviour<HKBathHolyLightDataManager>.GetInstance().HasFinished = true;
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().SendGlobleEvent(HKDispatcherEventDefine.EventComplete_BathHolyLight, allExp);
    }
}
