/// <summary>
/// 翅膀系统 - 提升星级（进阶格子）返回。
/// The code names no field order: the int wing id (as RequestWingUpgradeGrid sends it), then its
/// new grid index (int, a guess).
/// </summary>
public class C105404_WingUpgradeGrid_Back
{
    public static void parseData()
    {
        int wingId = VelbeLio.HKNetWorkMessageBack.ReadInt();
        int gridIndex = VelbeLio.HKNetWorkMessageBack.ReadInt();
        HKWingItemData item = HKSingletonMonoBehaviour<HKWingDataManager>.GetInstance().GetWingItemById(wingId);
        if (null == item)
        {
            return;
        }
        item.GridIndex = gridIndex;
        C105402_WingCompound_Back.ShowBack(HKWingDataManager.WingSuccessType.WingUpgradeGrid);
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().SendGlobleEvent(HKDispatcherEventDefine.EventSelectWing_InMainAndUpGrid, wingId);
    }
}
