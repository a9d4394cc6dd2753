using VelbeLio;

/// <summary>
/// 资源找回 - 可找回的活动列表(登录时及每天发来)
/// -----------协议内容--------------
/// 1	Short	个数
/// 每个：Int 功能id(resource_recover表id)，Int 可找回次数
/// The command id is a guess (no file names it: the 1063xx family, before 106302 find and 106303
/// quick find), and so is the field order, HKResourceRecoverDataItem's constructor parameters.
/// The liveness entry (ResourceRecoverLivenessFindId) goes to the liveness map, which its own find
/// reply (C100845) deletes from; the list replaces both maps.
/// </summary>
public class C106301_ResourceRecoverList_Back
{
    public static void parseData()
    {
        HKResourceRecoverDataManager _manager = HKSingletonMonoBehaviour<HKResourceRecoverDataManager>.GetInstance();
        _manager.ClearAllResourceRecoverData();
        _manager.ClearLivenessData();
        short _count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < _count; i++)
        {
            int _id = HKNetWorkMessageBack.ReadInt();
            HKResourceRecoverDataItem _item = new HKResourceRecoverDataItem(_id, HKNetWorkMessageBack.ReadInt());
            if (_id == _manager.ResourceRecoverLivenessFindId)
            {
                _manager.AddLivenessResourceRecoverData(_item);
            }
            else
            {
                _manager.AddResourceRecoverData(_item);
            }
        }
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().SendGlobleEvent(HKDispatcherEventDefine.EventRefersh_ResourceRecoverView, null);
        _manager.RefershResourceRecoverBtn();
    }
}
