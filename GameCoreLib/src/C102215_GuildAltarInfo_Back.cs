using VelbeLio;

/// <summary>
/// 公会祭坛信息 (the guild altar's state, pushed by the server; the code names no id or field order:
/// 102215 is a guess of the guild group's, which no request or parser uses). Read in the order of
/// HKGuildNetData.SetGuildAltarData's parameters (int daily prayers, string of the gift ids taken,
/// '#'-separated, int progress), then SetGuildAltarLastNums' three (int prayers used of each kind:
/// gold, diamond tiers 1 and 2; the uses left are the daily count less these); the widths are
/// guesses. An open altar window shows it.
/// </summary>
public class C102215_GuildAltarInfo_Back
{
    public static void parseData()
    {
        int maxNum = HKNetWorkMessageBack.ReadInt();
        string gifts = HKNetWorkMessageBack.ReadString();
        int progress = HKNetWorkMessageBack.ReadInt();
        int[] used = new int[HKGuildNetData.GetInstance().guildAltarLastNums.Length];
        for (int i = 0; i < used.Length; i++)
        {
            used[i] = HKNetWorkMessageBack.ReadInt();
        }
        HKGuildNetData.GetInstance().SetGuildAltarData(maxNum, gifts, progress);
        HKGuildNetData.GetInstance().SetGuildAltarLastNums(used);
        HKGuildAltarWindow window = HKUIManager.GetInstance().GetWindow<HKGuildAltarWindow>(HKUIDefine.WindowType.GuildAltarWindow, false);
        if (window != null && HKUIManager.GetInstance().IsOpen(HKUIDefine.WindowType.GuildAltarWindow))
        {
            window.SetData();
        }
    }
}
