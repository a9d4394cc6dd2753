/// <summary>
/// 攻打地牢的数据: the dungeon being attacked and its owner.
/// </summary>
public class HKDungeonAttackData
{
    public int m_dungeonLevel = 0; //被攻打地牢的等级

    public HKDungeonModelData m_dungeonModelData = new HKDungeonModelData(); //被攻打地牢的布置

    public string m_playerName = string.Empty; //地牢主人名字

    public int m_enemyLevel = 0; //地牢主人等级

    public int m_enemyVipLevel = 0; //地牢主人VIP等级

    public string m_leagueName = string.Empty; //地牢主人公会名
}
