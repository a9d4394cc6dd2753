using System.Collections.Generic;
using VelbeLio;

/// <summary>
/// 目标领取信息(the reply to GetTaiTanMuBiaoAwardlist, 102910): the score rewards claimed, a short
/// count and each reward's id (int); the layout is a guess. Handed to
/// HKWorldBossManager.ShutJiFenJiangLi, whose body is empty in the code.
/// </summary>
public class C_102910_WorldBossJiFenJiangLi
{
    public static void parseData()
    {
        List<int> list = new List<int>();
        int count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < count; i++)
        {
            list.Add(HKNetWorkMessageBack.ReadInt());
        }
        HKSingletonMonoBehaviour<HKWorldBossManager>.GetInstance().ShutJiFenJiangLi(list);
    }
}
