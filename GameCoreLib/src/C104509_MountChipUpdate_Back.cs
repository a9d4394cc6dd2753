/// <summary>
/// 坐骑碎片变化 (the mount chips whose counts changed; the code names no id or field order: 104509
/// is a guess of the mount group's, which no request uses). C104508's layout (a short count, each
/// int item id and int count held; 0 drops the chip), handed to
/// HKRareMountsDataManager.UpdateNewMountChip.
/// </summary>
public class C104509_MountChipUpdate_Back
{
    public static void parseData()
    {
        HKSingletonMonoBehaviour<HKRareMountsDataManager>.GetInstance().UpdateNewMountChip(C104508_MountChipAll_Back.ReadChips());
    }
}
