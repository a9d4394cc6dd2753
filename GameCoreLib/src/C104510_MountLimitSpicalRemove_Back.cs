/// <summary>
/// 限时坐骑到期 (a time-limited special skin ran out; the code names no id or field order: 104510 is
/// a guess of the mount group's, which no request uses). The skin as C104504 reads one (int skin id,
/// long seconds left), handed to HKRareMountsDataManager.RemoveLimitSpical.
/// </summary>
public class C104510_MountLimitSpicalRemove_Back
{
    public static void parseData()
    {
        HKSingletonMonoBehaviour<HKRareMountsDataManager>.GetInstance().RemoveLimitSpical(ReadSpeical());
    }

    /// <summary>One special skin: int skin id, long seconds left, received now.</summary>
    public static HKRareMountSpeicalModel ReadSpeical()
    {
        HKRareMountSpeicalModel model = new HKRareMountSpeicalModel();
        model.id = VelbeLio.HKNetWorkMessageBack.ReadInt();
        model.lastTime = VelbeLio.HKNetWorkMessageBack.ReadLong();
        model.receiveTime = System.DateTime.Now;
        return model;
    }
}
