using VelbeLio;
using HKWorldBossDefine;

/// <summary>
/// 世界Boss数据
/// </summary>
public class C_102902_WorldBoss
{
    public static void parseData()
    {
        // Guessed order: HKWorldBossData's fields, less the spawn point (102901 brings it) and
        // the own score (kept by SetNewInfo).
        HKWorldBossData data = new HKWorldBossData();
        data.TodayBossId = HKNetWorkMessageBack.ReadInt();
        data.NextdayBossId = HKNetWorkMessageBack.ReadInt();
        data.EnterTimes = HKNetWorkMessageBack.ReadByte();
        data.CanHaveDaoJuNum = HKNetWorkMessageBack.ReadByte();
        data.BuyLimitTimes = HKNetWorkMessageBack.ReadByte();
        data.NextNeedDamon = HKNetWorkMessageBack.ReadInt();
        data.NextRebornDamon = HKNetWorkMessageBack.ReadInt();
        int count = HKNetWorkMessageBack.ReadByte();
        for (int i = 0; i < count; i++)
        {
            data.DropsItems.Add(HKNetWorkMessageBack.ReadInt());
        }
        HKSingletonMonoBehaviour<HKWorldBossManager>.GetInstance().SetNewInfo(data);
    }
}
