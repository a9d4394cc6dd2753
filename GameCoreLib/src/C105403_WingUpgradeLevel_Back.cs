/// <summary>
/// 翅膀系统 - 提升等阶返回。
/// The code names no field order: the int wing id (as RequestWingUpgradeLevel sends it), then its
/// new level (int, a guess).
/// </summary>
public class C105403_WingUpgradeLevel_Back
{
    public static void parseData()
    {
        int wingId = VelbeLio.HKNetWorkMessageBack.ReadInt();
        int level = VelbeLio.HKNetWorkMessageBack.ReadInt();
        HKWingItemData item = HKSingletonMonoBehaviour<HKWingDataManager>.GetInstance().GetWingItemById(wingId);
        if (null == item)
        {
            return;
        }
        item.Level = level;
        C105402_WingCompound_Back.ShowBack(HKWingDataManager.WingSuccessType.WingUpgradeLevel);
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().SendGlobleEvent(HKDispatcherEventDefine.EventSelectWing_InMainAndUpLevel, wingId);
    }
}
