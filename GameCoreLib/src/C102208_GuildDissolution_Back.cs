/// <summary>
/// 解散联盟返回 (GuildDissolution): no fields; the hero has no guild and the guild windows close.
/// </summary>
public class C102208_GuildDissolution_Back
{
    public static void parseData()
    {
        HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().ResetGuildInfo();
        HKGuildManage.CloseGuildAllWinForRemove();
    }
}
