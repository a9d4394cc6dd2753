using VelbeLio;

/// <summary>
/// 神陨之地：复活
/// </summary>
public class C_107311_Syzd
{
    public static void parseData()
    {
        // Guessed: the id of the revived player.
        int roleId = HKNetWorkMessageBack.ReadInt();
        HKSingletonMonoBehaviour<HKWorldBossManager>.GetInstance().PlayerReborn(roleId);
    }
}
