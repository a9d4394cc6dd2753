/// <summary>
/// 资源找回 - 一键找回了全部(RequestResourceRecoverQuickFind的回复，没有字段)
/// </summary>
public class C106303_ResourceRecoverQuickFind_Back
{
    public static void parseData()
    {
        HKResourceRecoverDataManager _manager = HKSingletonMonoBehaviour<HKResourceRecoverDataManager>.GetInstance();
        // All recover data is cleared before the view refresh event is sent and before the button
        // is refreshed.
        _manager.ClearAllResourceRecoverData();
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().SendGlobleEvent(HKDispatcherEventDefine.EventRefersh_ResourceRecoverView, null);
        _manager.RefershResourceRecoverBtn();
    }
}
