/// <summary>
/// 翅膀系统 - 合成返回：翅膀已获得（1级）。
/// The code names no field order: the int wing id, as RequestWingCompound sends it.
/// </summary>
public class C105402_WingCompound_Back
{
    public static void parseData()
    {
        int wingId = VelbeLio.HKNetWorkMessageBack.ReadInt();
        HKWingItemData item = HKSingletonMonoBehaviour<HKWingDataManager>.GetInstance().GetWingItemById(wingId);
        // A wing the wing table doesn't hold is not kept.
        if (null == item)
        {
            return;
        }
        item.GotState = HKWingItemData.WingGotState.GotState;
        if (item.Level <= 0)
        {
            item.Level = 1;
        }
        ShowBack(HKWingDataManager.WingSuccessType.WingHecheng);
    }

    /// <summary>
    /// 成功提示，并刷新翅膀主面板
    /// </summary>
    public static void ShowBack(HKWingDataManager.WingSuccessType _type)
    {
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().SendGlobleEvent(HKDispatcherEventDefine.EventWingShowSuccessTips, _type);
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().SendGlobleEvent(HKDispatcherEventDefine.EventUpdate_WingMainView, null);
    }
}
