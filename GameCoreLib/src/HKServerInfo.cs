/// <summary>
/// One game server of the server list.
/// </summary>
public class HKServerInfo
{
    public int id;
    public string serverName;
}
