using VelbeLio;
using HKWorldBossDefine;

/// <summary>
/// 自己的积分(the reply to GetTaiTanSelfJiFenAndRand, 102908): the hero's own world boss score
/// (int, a guess), the one field of HKWorldBossData that HKWorldBossManager.ShutSelfJiFen keeps.
/// </summary>
public class C_102908_WorldBossSelfJiFen
{
    public static void parseData()
    {
        HKWorldBossData data = new HKWorldBossData();
        data.SelfJiFen = HKNetWorkMessageBack.ReadInt();
        HKSingletonMonoBehaviour<HKWorldBossManager>.GetInstance().ShutSelfJiFen(data);
    }
}
