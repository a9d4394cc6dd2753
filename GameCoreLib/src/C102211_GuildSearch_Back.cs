/// <summary>
/// 搜索公会返回 (GuildSearch): the guilds found, laid out as a page of 102209; list type 1.
/// </summary>
public class C102211_GuildSearch_Back
{
    public static void parseData()
    {
        C102209_GuildList_Back.ReadPage(1);
    }
}
