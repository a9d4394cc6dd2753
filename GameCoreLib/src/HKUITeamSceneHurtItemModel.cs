/// <summary>
/// One damage ranking row: display type, leader name, rank, damage, bar fraction.
/// </summary>
public class HKUITeamSceneHurtItemModel
{
    public int type;
    public string teamLeaderName;
    public int rankingNum;
    public long hurtNum;
    public float progress;
}
