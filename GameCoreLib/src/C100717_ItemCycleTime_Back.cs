using VelbeLio;

/// <summary>
/// 周期道具使用次数: how often a cycle-limited item was used in its cycle and the days the cycle
/// has left (HKCycleItemUseDataManager.UpdateBagItemCycleTime; kept for an item not yet in the bag).
/// The id and the layout (int item id, int uses, int days left: the method's arguments) are a guess.
/// </summary>
public class C100717_ItemCycleTime_Back
{
    public static void parseData()
    {
        int itemId = HKNetWorkMessageBack.ReadInt();
        int usedTimes = HKNetWorkMessageBack.ReadInt();
        int lastDays = HKNetWorkMessageBack.ReadInt();
        HKSingletonMonoBehaviour<HKCycleItemUseDataManager>.GetInstance().UpdateBagItemCycleTime(itemId, usedTimes, lastDays);
    }
}
