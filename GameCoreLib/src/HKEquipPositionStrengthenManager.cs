/// <summary>
/// 装备部位强化表
/// </summary>
[DataManager("equip_postion_strengthen")]
public class HKEquipPositionStrengthenManager : DataBaseManager<HKEquipPositionStrengthenManager, table_equip_postion_strengthen>
{
    /// <summary>
    /// 某部位的某一级，没有(如超过满级)返回null
    /// </summary>
    public table_equip_postion_strengthen GetData(int _position, int _level)
    {
        // Scans every row on each call and returns the first row whose id and level both match, or
        // null when none does.
        return rawDatas.Find(l => l.id == _position && l.level == _level);
    }
}
