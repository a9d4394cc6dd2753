using VelbeLio;

/// <summary>
/// 公会捐献返回 (GuildDonation): the donation type (as the request sends it) and the guild's exp
/// after it (the layout is a guess); the gains are shown and the guild windows redrawn.
/// </summary>
public class C102214_GuildDonation_Back
{
    public static void parseData()
    {
        int _type = HKNetWorkMessageBack.ReadByte();
        int _currExp = HKNetWorkMessageBack.ReadInt();
        HKGuildManage.GuildDonationBack(_type);
        HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().ChangeGuildCurrExp(_currExp);
        HKGuildManage.OnChangeGuildExp();
    }
}
