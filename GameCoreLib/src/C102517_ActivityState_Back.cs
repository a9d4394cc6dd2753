using VelbeLio;

/// <summary>
/// 活动状态（同步活动剩余时间）: the timed activities the server reports, each kept in
/// HKActivityNetDataManager.SetData, where the entries that ask whether an activity is in its time
/// (ActivityByModelId, ActivityIsOpen) find it; the main menu's activity button is redrawn
/// (ActivityNewTips). The id is a guess: that of ActivityLimitSurplusTime (102517), the request that
/// asks for an activity's time, answered by this reply, which the server also sends as an activity
/// starts or ends. So is the layout: a short count, then each activity as HKActivityBaseData's
/// fields: int id, byte state (HKActivityState), int seconds to its start, int seconds left.
/// </summary>
public class C102517_ActivityState_Back
{
    public static void parseData()
    {
        HKActivityNetDataManager activities = HKSingletonMonoBehaviour<HKActivityNetDataManager>.GetInstance();
        short count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < count; i++)
        {
            HKActivityBaseData data = new HKActivityBaseData();
            data.m_ActivityId = HKNetWorkMessageBack.ReadInt();
            data.m_ActivityState = (HKActivityState)HKNetWorkMessageBack.ReadByte();
            data.CountDownTime = HKNetWorkMessageBack.ReadInt();
            data.SurplusTime = HKNetWorkMessageBack.ReadInt();
            activities.SetData(data);
        }
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().SendGlobleEvent(HKDispatcherEventDefine.ActivityNewTips, (int)count);
    }
}
