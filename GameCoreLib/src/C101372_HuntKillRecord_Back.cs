using System.Collections.Generic;
using VelbeLio;

/// <summary>
/// 猎杀战斗记录(the reply to HuntKillRecord): a short count of days, each its date text and a short
/// count of rows, each in the order of HKUIHuntKillFightLogItemModel's fields (a guess); the fight
/// log tip lists them by day.
/// </summary>
public class C101372_HuntKillRecord_Back
{
    public static void parseData()
    {
        Dictionary<string, List<HKUIHuntKillFightLogItemModel>> dic = new Dictionary<string, List<HKUIHuntKillFightLogItemModel>>();
        short days = HKNetWorkMessageBack.ReadShort();
        for (int d = 0; d < days; d++)
        {
            string date = HKNetWorkMessageBack.ReadString();
            List<HKUIHuntKillFightLogItemModel> rows = new List<HKUIHuntKillFightLogItemModel>();
            short count = HKNetWorkMessageBack.ReadShort();
            for (int i = 0; i < count; i++)
            {
                HKUIHuntKillFightLogItemModel row = new HKUIHuntKillFightLogItemModel();
                row.id = HKNetWorkMessageBack.ReadInt();
                row.job = HKNetWorkMessageBack.ReadInt();
                row.rankNum = HKNetWorkMessageBack.ReadInt();
                row.playerName = HKNetWorkMessageBack.ReadString();
                row.killNum = HKNetWorkMessageBack.ReadInt();
                row.peakNum = HKNetWorkMessageBack.ReadInt();
                row.jueweiNum = HKNetWorkMessageBack.ReadInt();
                row.peakCoinNum = HKNetWorkMessageBack.ReadInt();
                rows.Add(row);
            }
            dic[date] = rows;
        }
        HKUIHuntKillWindow window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIHuntKillWindow>(HKUIDefine.WindowType.HuntKillWindow);
        if (window != null)
        {
            window.fightLogTip.SetData(dic);
        }
    }
}
