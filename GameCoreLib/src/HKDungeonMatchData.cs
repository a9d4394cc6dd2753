/// <summary>
/// 地牢匹配信息: the match record HKDungeonNetData keeps between matches: the enemy the last match
/// found, whom the window's attack button attacks.
/// </summary>
public class HKDungeonMatchData
{
    public int m_enemyId; //匹配到的对手玩家id
}
