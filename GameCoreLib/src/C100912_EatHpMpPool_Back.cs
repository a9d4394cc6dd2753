using VelbeLio;

/// <summary>
/// 吃药(the reply to EatHpMpPool, 100912): the pool's trap id and the id of the player who ate it
/// (two ints, in the order of HKWorldBossManager.EatHotPoolToPlayer's arguments; the widths are a
/// guess). The pool goes from the scene as eaten by that player.
/// </summary>
public class C100912_EatHpMpPool_Back
{
    public static void parseData()
    {
        int id = HKNetWorkMessageBack.ReadInt();
        int playerId = HKNetWorkMessageBack.ReadInt();
        HKSingletonMonoBehaviour<HKWorldBossManager>.GetInstance().EatHotPoolToPlayer(id, playerId);
    }
}
