using System.Collections.Generic;
using VelbeLio;

/// <summary>
/// 公会科技列表 (the guild's tech levels, pushed by the server; the code names no id or field order:
/// 102232 is a guess of the guild group's, which no request or parser uses). A short count, then each
/// tech's int id and byte level (as C_102231 reads one), handed to HKGuildNetData.SetGuildTechData;
/// an open tech window shows them.
/// </summary>
public class C102232_GuildTechList_Back
{
    public static void parseData()
    {
        Dictionary<int, int> techs = new Dictionary<int, int>();
        for (int i = 0, count = HKNetWorkMessageBack.ReadShort(); i < count; i++)
        {
            int id = HKNetWorkMessageBack.ReadInt();
            techs[id] = HKNetWorkMessageBack.ReadByte();
        }
        HKGuildNetData.GetInstance().SetGuildTechData(techs);
        HKGuildTechWindow window = HKUIManager.GetInstance().GetWindow<HKGuildTechWindow>(HKUIDefine.WindowType.GuildTechWindow, false);
        if (window != null && HKUIManager.GetInstance().IsOpen(HKUIDefine.WindowType.GuildTechWindow))
        {
            window.RefreshItem();
        }
    }
}
