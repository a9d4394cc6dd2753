using System.Collections.Generic;

/// <summary>
/// 全部坐骑碎片 (all the hero's mount chips; the code names no id or field order: 104508 is a guess
/// of the mount group's, which no request uses). A short count, then each chip's int item id and
/// int count, handed to HKRareMountsDataManager.SetMountChipAll; the widths are guesses.
/// </summary>
public class C104508_MountChipAll_Back
{
    public static void parseData()
    {
        HKSingletonMonoBehaviour<HKRareMountsDataManager>.GetInstance().SetMountChipAll(ReadChips());
    }

    /// <summary>A short count, then each chip's int item id and int count (also C104509's layout).</summary>
    public static Dictionary<int, int> ReadChips()
    {
        Dictionary<int, int> chips = new Dictionary<int, int>();
        for (int i = 0, count = VelbeLio.HKNetWorkMessageBack.ReadShort(); i < count; i++)
        {
            int id = VelbeLio.HKNetWorkMessageBack.ReadInt();
            chips[id] = VelbeLio.HKNetWorkMessageBack.ReadInt();
        }
        return chips;
    }
}
