using VelbeLio;

/// <summary>
/// 副本复活(the reply to reqInstanceReBorn): the revived role's id (a guess: as the request sends
/// it). The hero revives as after the world boss's revive: the reborn window closes, the fight
/// windows open again and the hero stands up at full HP.
/// </summary>
public class C101109_InstanceReBorn_Back
{
    public static void parseData()
    {
        int roleId = HKNetWorkMessageBack.ReadInt();
        HKSingletonMonoBehaviour<HKWorldBossManager>.GetInstance().PlayerReborn(roleId);
    }
}
