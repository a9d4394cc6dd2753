using VelbeLio;

/// <summary>
/// 副本最快通关(the reply to InstanceOfBestPass): the stage's best run, in the order of
/// InstanceBestPass's fields (a guess): stage (short, as requested), league name, player name,
/// the pass time in seconds (shown as mm:ss), league id.
/// </summary>
public class C101118_InstanceBestPass_Back
{
    public static void parseData()
    {
        InstanceBestPass best = new InstanceBestPass();
        best.m_instanceId = HKNetWorkMessageBack.ReadShort();
        best.m_leagueName = HKNetWorkMessageBack.ReadString();
        best.m_playerName = HKNetWorkMessageBack.ReadString();
        best.GetPassTimeStr(HKNetWorkMessageBack.ReadInt());
        best.m_leagueId = HKNetWorkMessageBack.ReadInt();
        HKSingletonMonoBehaviour<HKChapterDataManager>.GetInstance().m_InstanceBastPass = best;
    }
}
