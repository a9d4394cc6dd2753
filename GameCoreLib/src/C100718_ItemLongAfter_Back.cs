using VelbeLio;

/// <summary>
/// 道具长冷却: the milliseconds left of a bag item's long cooldown, 0 when it is over
/// (HKCycleItemUseDataManager.UpdateLongAfterItemInfo). The id and the layout (int item id, long
/// milliseconds: the method's arguments) are a guess.
/// </summary>
public class C100718_ItemLongAfter_Back
{
    public static void parseData()
    {
        int itemId = HKNetWorkMessageBack.ReadInt();
        long lastMillionSeconds = HKNetWorkMessageBack.ReadLong();
        HKSingletonMonoBehaviour<HKCycleItemUseDataManager>.GetInstance().UpdateLongAfterItemInfo(itemId, lastMillionSeconds);
    }
}
