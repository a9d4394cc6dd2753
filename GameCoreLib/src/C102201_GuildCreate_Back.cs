using VelbeLio;

/// <summary>
/// 创建联盟返回 (GuildCreate): the hero's guild, read in the order of
/// HKGuildNetData.SetDataForCreate's parameters (id, level, icon, name, place, exp, welfare level,
/// notice, activity; the layout is a guess). With a guild the get window gives way to the main one.
/// </summary>
public class C102201_GuildCreate_Back
{
    public static void parseData()
    {
        int _guildId = HKNetWorkMessageBack.ReadInt();
        int _grade = HKNetWorkMessageBack.ReadInt();
        int _icon = HKNetWorkMessageBack.ReadInt();
        string _guildName = HKNetWorkMessageBack.ReadString();
        int _place = HKNetWorkMessageBack.ReadInt();
        int _currExp = HKNetWorkMessageBack.ReadInt();
        int _guildWelfareGrade = HKNetWorkMessageBack.ReadInt();
        string _guildNotice = HKNetWorkMessageBack.ReadString();
        int _currActivity = HKNetWorkMessageBack.ReadInt();
        HKGuildNetData guild = HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance();
        guild.SetDataForCreate(_guildId, _grade, _icon, _guildName, _place, _currExp, _guildWelfareGrade, _guildNotice, _currActivity);

        HKUIManager ui = HKSingletonMonoBehaviour<HKUIManager>.GetInstance();
        if (guild.IsHaveGuild() && ui.IsOpen(HKUIDefine.WindowType.GuildGetWindow))
        {
            ui.CloseWindow(HKUIDefine.WindowType.GuildGetWindow);
            ui.OpenWindow(HKUIDefine.WindowType.GuildMainWindow);
        }
    }
}
