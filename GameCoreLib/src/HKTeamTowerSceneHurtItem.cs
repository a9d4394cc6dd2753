/// <summary>
/// 组队魔塔场景伤害排行的一行
/// </summary>
public class HKTeamTowerSceneHurtItem
{
    public int rankingNum;
    public string name;
    public long hurtNum;
}
