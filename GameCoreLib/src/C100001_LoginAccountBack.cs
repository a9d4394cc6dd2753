using VelbeLio;

/// <summary>
/// 登录返回: the server the account entered. The account's roles follow in 100003.
/// Field order guessed (no code names it): the server's id, then its name, in the
/// order of HKServerInfo's fields.
/// </summary>
public class C100001_LoginAccountBack
{
    public static void parseData()
    {
        HKServerInfo info = new HKServerInfo();
        info.id = HKNetWorkMessageBack.ReadInt();
        info.serverName = HKNetWorkMessageBack.ReadString();
        HKSingletonMonoBehaviour<HKServerInfoManager>.GetInstance().currServerInfo = info;
        HKApplicationEvent.GameServerId_from_Server = info.id;
    }
}
