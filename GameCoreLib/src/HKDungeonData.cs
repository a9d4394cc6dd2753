/// <summary>
/// 地牢数据: one player's dungeon (its base info and what is placed in its rooms).
/// </summary>
public class HKDungeonData
{
    public HKDungeonBaseData m_HKDungeonBaseData = new HKDungeonBaseData(); //地牢基础信息

    public HKDungeonModelData m_HKDungeonModelData = new HKDungeonModelData(); //地牢布置信息
}
