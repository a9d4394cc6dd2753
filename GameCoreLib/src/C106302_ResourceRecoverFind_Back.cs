using VelbeLio;

/// <summary>
/// 资源找回 - 找回了一项(RequestResourceRecoverFind的回复)
/// -----------协议内容--------------
/// 1	Int 	找回了的功能id
/// The code names no field: the id the request sent (a guess).
/// </summary>
public class C106302_ResourceRecoverFind_Back
{
    public static void parseData()
    {
        HKResourceRecoverDataManager _manager = HKSingletonMonoBehaviour<HKResourceRecoverDataManager>.GetInstance();
        _manager.DeleteResourceRecoverDataById(HKNetWorkMessageBack.ReadInt());
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().SendGlobleEvent(HKDispatcherEventDefine.EventRefersh_ResourceRecoverView, null);
        _manager.RefershResourceRecoverBtn();
    }
}
