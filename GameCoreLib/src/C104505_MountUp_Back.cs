/// <summary>
/// 坐骑骑乘返回: the shown mount becomes the avatar ridden (0 on foot).
/// The code names no field order: byte type (1 ride, 0 get down) and int avatar id, as ReqMountUp
/// sends them.
/// </summary>
public class C104505_MountUp_Back
{
    public static void parseData()
    {
        int type = VelbeLio.HKNetWorkMessageBack.ReadByte();
        int avatarId = VelbeLio.HKNetWorkMessageBack.ReadInt();
        HKSingletonMonoBehaviour<HKRareMountsDataManager>.GetInstance().ChangeCurrShowMount(type == 0 ? 0 : avatarId, true);
    }
}
