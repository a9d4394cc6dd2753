using VelbeLio;

/// <summary>
/// 成就领取奖励返回 (RequestAchieveReward): the achievement's record after its reward was taken; it
/// replaces the one the achievement data holds and the open achievement view redraws its type
/// (EventUpdate_AchieveData). Field order guessed (no code names it), in the order of
/// HKAchieveDataItem's fields: the achievement id (int), its progress (long), its completion time
/// (long, Java milliseconds, 0 when not done) and its state (byte, the server's code that
/// HKAchieveDataItem.SetState maps). The list (106001) and progress (106002) replies read the same.
/// </summary>
public class C106003_AchieveReward_Back
{
    public static void parseData()
    {
        HKAchieveDataItem _item = ReadAchieve();
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().SendGlobleEvent(HKDispatcherEventDefine.EventUpdate_AchieveData, _item.Data.type);
    }

    /// <summary>
    /// One achievement record, handed to HKAchieveDataManager.AddUpAchieveDatasByServer.
    /// </summary>
    public static HKAchieveDataItem ReadAchieve()
    {
        HKAchieveDataItem _item = new HKAchieveDataItem(HKNetWorkMessageBack.ReadInt());
        _item.Progress = HKNetWorkMessageBack.ReadLong();
        _item.SetCompleteTime(HKNetWorkMessageBack.ReadLong());
        _item.SetState(HKNetWorkMessageBack.ReadByte());
        HKSingletonMonoBehaviour<HKAchieveDataManager>.GetInstance().AddUpAchieveDatasByServer(_item);
        return _item;
    }
}
