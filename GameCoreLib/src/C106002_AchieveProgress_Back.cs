/// <summary>
/// 成就进度: one achievement's new record while the hero plays. An achievement that became
/// claimable shows its unlock tip (HKAchieveDataManager.Check2ShowAchieveTipsNew); the open
/// achievement view redraws its type. The command id is a guess (no file names it: between the list
/// 106001 and the reward reply 106003); the record is read as C106003_AchieveReward_Back.ReadAchieve
/// reads it.
/// </summary>
public class C106002_AchieveProgress_Back
{
    public static void parseData()
    {
        HKAchieveDataItem _item = C106003_AchieveReward_Back.ReadAchieve();
        if (_item.State == HKAchieveDataItem.AchieveState.CanReward)
        {
            HKSingletonMonoBehaviour<HKAchieveDataManager>.GetInstance().Check2ShowAchieveTipsNew(_item);
        }
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().SendGlobleEvent(HKDispatcherEventDefine.EventUpdate_AchieveData, _item.Data.type);
    }
}
