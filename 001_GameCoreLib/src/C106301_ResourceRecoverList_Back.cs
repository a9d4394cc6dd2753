using VelbeLio;

/// <summary>
/// 资源找回 - 可找回的活动列表(登录时及每天发来)
/// -----------协议内容--------------
/// 1	Short	个数
/// 每个：Int 功能id(resource_recover表id)，Int 可找回次数
/// The command id is a guess (no file names it: the 1063xx family, before 106302 find and 106303
/// quick find), and so is the field order, HKResourceRecoverDataItem's constructor parameters.
/// </summary>
public class C106301_ResourceRecoverList_Back
{
    public static void parseData()
    {
        HKResourceRecoverDataManager _manager = HKSingletonMonoBehaviour<HKResourceRecoverDataManager>.GetInstance();
        _manager.ClearAllResourceRecoverData();
        short _count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < _count; i++)
        {
            int _id = HKNetWorkMessageBack.ReadInt();
            _manager.AddResourceRecoverData(new HKResourceRecoverDataItem(_id, HKNetWorkMessageBack.ReadInt()));
        }
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().SendGlobleEvent(HKDispatcherEventDefine.EventRefersh_ResourceRecoverView, null);
        _manager.RefershResourceRecoverBtn();
    }
}
