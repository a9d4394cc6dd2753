using VelbeLio;

/// <summary>
/// 活动结束: an activity the server closes, its welfare_type (int). The id 103306 (a free id of the
/// activities' 1033xx group) and the layout are guesses. HKActivityDataManager.RemoveData drops it
/// (from all the activities and the resource-download column), and an open activity window is
/// redrawn (RefreshData), as after the other activity replies.
/// </summary>
public class C103306_ActivityRemove_Back
{
    public static void parseData()
    {
        HKActivityDataManager _manager = HKSingletonMonoBehaviour<HKActivityDataManager>.GetInstance();
        _manager.RemoveData(HKNetWorkMessageBack.ReadInt());
        _manager.RefreshData();
    }
}
