using System.Collections.Generic;

/// <summary>
/// 坐骑信息 (the hero's mount state, pushed by the server; the code names no id or field order:
/// 104501 is a guess of the mount group's, which no request uses). Read in the order of
/// HKRareMountsDataManager.InitData's parameters: int avatar ridden (0: on foot), int mount model
/// id, int exp, then a short count of special skins, each as C104504 reads one (int skin id, long
/// seconds left); the widths are guesses.
/// </summary>
public class C104501_MountInfo_Back
{
    public static void parseData()
    {
        int avatarId = VelbeLio.HKNetWorkMessageBack.ReadInt();
        int zuoqiModelId = VelbeLio.HKNetWorkMessageBack.ReadInt();
        int exp = VelbeLio.HKNetWorkMessageBack.ReadInt();
        List<HKRareMountSpeicalModel> speicals = new List<HKRareMountSpeicalModel>();
        for (int i = 0, count = VelbeLio.HKNetWorkMessageBack.ReadShort(); i < count; i++)
        {
            speicals.Add(C104510_MountLimitSpicalRemove_Back.ReadSpeical());
        }
        HKSingletonMonoBehaviour<HKRareMountsDataManager>.GetInstance().InitData(avatarId, zuoqiModelId, exp, speicals);
    }
}
