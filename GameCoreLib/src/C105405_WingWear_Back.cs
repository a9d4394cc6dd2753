/*
 * Puts on the wing whose id the message gives. Every wing marked as worn goes back to got, this
 * one becomes worn, and then the wing view update and put-on success events are sent.
 */
using System.Collections.Generic;

/// <summary>
/// 翅膀系统 - 穿戴返回：这个翅膀穿上，原来穿着的回到已获得。
/// The code names no field order: the int wing id, as RequestWingWear sends it.
/// </summary>
public class C105405_WingWear_Back
{
    public static void parseData()
    {
        int wingId = VelbeLio.HKNetWorkMessageBack.ReadInt();
        HKWingDataManager manager = HKSingletonMonoBehaviour<HKWingDataManager>.GetInstance();
        HKWingItemData worn = manager.GetWingItemById(wingId);
        if (null == worn)
        {
            // An unknown id changes nothing and sends no event.
            return;
        }
        List<HKWingItemData> wings = manager.GetSortedWingDatas();
        for (int i = 0; i < wings.Count; i++)
        {
            if (wings[i].GotState == HKWingItemData.WingGotState.WearingState)
            {
                wings[i].GotState = HKWingItemData.WingGotState.GotState;
            }
        }
        // Set after the loop, so exactly one wing is worn even if this one was already worn.
        worn.GotState = HKWingItemData.WingGotState.WearingState;
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().SendGlobleEvent(HKDispatcherEventDefine.EventUpdate_WingMainView, null);
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().SendGlobleEvent(HKDispatcherEventDefine.EventPutonWing_Success, wingId);
    }
}
