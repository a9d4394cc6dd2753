/// <summary>
/// 地牢基础信息: the dungeon's level and the gold gathered in it.
/// </summary>
public class HKDungeonBaseData
{
    public int m_dungeonLevel = 0; //地牢等级

    public long m_coinCount = 0; //地牢中累计收取的金币
}
