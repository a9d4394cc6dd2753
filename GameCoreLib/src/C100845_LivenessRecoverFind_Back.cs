using VelbeLio;

/// <summary>
/// 活跃找回返回 (RequestLivenessRecoverFind): the liveness entry of the recovery list was recovered;
/// it leaves the list and the recovery view and its button redraw, as the regular find reply
/// (C106302) does. The code names no field: the recovered entry's id (int), as 106302 reads it (a
/// guess).
/// </summary>
public class C100845_LivenessRecoverFind_Back
{
    public static void parseData()
    {
        HKResourceRecoverDataManager _manager = HKSingletonMonoBehaviour<HKResourceRecoverDataManager>.GetInstance();
        _manager.DeleteLivenessResourceRecoverDataById(HKNetWorkMessageBack.ReadInt());
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().SendGlobleEvent(HKDispatcherEventDefine.EventRefersh_ResourceRecoverView, null);
        _manager.RefershResourceRecoverBtn();
    }
}
