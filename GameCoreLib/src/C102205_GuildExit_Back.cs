/// <summary>
/// 退出联盟返回 (GuildExit): no fields; the hero has no guild and the guild windows close.
/// </summary>
public class C102205_GuildExit_Back
{
    public static void parseData()
    {
        HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().ResetGuildInfo();
        HKGuildManage.CloseGuildAllWinForRemove();
    }
}
