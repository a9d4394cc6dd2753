/// <summary>
/// 更新小红点的状态: the server tells which activity tabs show their tip, laid out as the activity
/// list (103301). The id 103304 (a free id of the activities' 1033xx group) and the layout are
/// guesses. HKActivityDataManager.UpdateTabTip copies each tab's tip and redraws an open activity
/// window.
/// </summary>
public class C103304_ActivityTabTip_Back
{
    public static void parseData()
    {
        HKSingletonMonoBehaviour<HKActivityDataManager>.GetInstance().UpdateTabTip(C103301_ActivityList_Back.ReadList());
    }
}
