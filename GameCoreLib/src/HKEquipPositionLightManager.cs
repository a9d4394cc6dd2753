using System.Collections.Generic;
using System.Linq;

/// <summary>
/// 装备部位发光: the glow tiers by gem level.
/// </summary>
[DataManager("equip_postion_light")]
public class HKEquipPositionLightManager : DataBaseManager<HKEquipPositionLightManager, table_equip_postion_light>
{
    /// <summary>
    /// Every row, in ascending stone_level.
    /// </summary>
    public List<table_equip_postion_light> GetAllData()
    {
        return rawDatas.OrderBy(d => d.stone_level).ToList();
    }
}
