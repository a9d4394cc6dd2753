/// <summary>
/// 新坐骑碎片 (a mount chip the hero gained; the code names no id or field order: 104503 is a guess
/// of the mount group's, which no request uses). Read in the order of
/// HKRareMountsDataManager.AddNewMountChip's parameters: int chip item id, int count held (the
/// manager keeps it as the count, not a delta).
/// </summary>
public class C104503_MountChipAdd_Back
{
    public static void parseData()
    {
        int id = VelbeLio.HKNetWorkMessageBack.ReadInt();
        int num = VelbeLio.HKNetWorkMessageBack.ReadInt();
        HKSingletonMonoBehaviour<HKRareMountsDataManager>.GetInstance().AddNewMountChip(id, num);
    }
}
