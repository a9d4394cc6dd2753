/// <summary>
/// Top damage dealer shown when the boss dies, with revive seconds.
/// </summary>
public class HKUITeamSceneMaxHurtPlayer
{
    public int bossReviveCD;

    public string name;
    public int occ;
    public int level;
    public int vipLevel;
}
