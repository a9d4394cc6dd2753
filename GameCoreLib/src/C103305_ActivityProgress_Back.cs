using VelbeLio;

/// <summary>
/// 更新活动进度(the reply to ReqActivityProgressUpdate, 103305): the activities whose progress
/// changed, laid out as the activity list (103301): short count, each int welfare_type, byte
/// column, bool tip (a guess). HKActivityDataManager.UpdatePorgress copies each tab's tip and
/// redraws an open activity window.
/// </summary>
public class C103305_ActivityProgress_Back
{
    public static void parseData()
    {
        HKSingletonMonoBehaviour<HKActivityDataManager>.GetInstance().UpdatePorgress(C103301_ActivityList_Back.ReadList());
    }
}
