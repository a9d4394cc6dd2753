/// <summary>
/// 装备部位神炼表
/// </summary>
[DataManager("equip_postion_shenlian")]
public class HKEquipPositionShenLianManager : DataBaseManager<HKEquipPositionShenLianManager, table_equip_postion_shenlian>
{
    /// <summary>
    /// 某部位(id)的某一级，没有(如超过满级)返回null
    /// </summary>
    public table_equip_postion_shenlian GetData(int _position, int _level)
    {
        return rawDatas.Find(l => l.id == _position && l.level == _level);
    }
}
