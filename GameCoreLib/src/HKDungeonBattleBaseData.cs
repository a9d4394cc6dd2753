/// <summary>
/// 地牢战斗排行/防守战报的一条: keyed by its sort id in HKDungeonNetData.m_dungeonBattleDataDic.
/// </summary>
public class HKDungeonBattleBaseData
{
    public int enemyId; //对手玩家id

    /// <summary>
    /// 0 attack report, 1 defence report (HaveNewDataOfBattleDefense reads 1 as defence).
    /// </summary>
    public int attackOrDefense;
}
