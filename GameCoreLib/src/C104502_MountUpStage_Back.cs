/// <summary>
/// 坐骑升阶返回. The code names no field order: read in the order of
/// HKRareMountsDataManager.MountInfoUpBack's parameters (int model id, int exp, then the byte type
/// ReqMountUpStage sent); the widths are guesses.
/// </summary>
public class C104502_MountUpStage_Back
{
    public static void parseData()
    {
        int zuoqiModelId = VelbeLio.HKNetWorkMessageBack.ReadInt();
        int exp = VelbeLio.HKNetWorkMessageBack.ReadInt();
        int type = VelbeLio.HKNetWorkMessageBack.ReadByte();
        HKSingletonMonoBehaviour<HKRareMountsDataManager>.GetInstance().MountInfoUpBack(zuoqiModelId, exp, type);
    }
}
