using System.Collections.Generic;
using System.Linq;

/// <summary>
/// 装备部位镶嵌总等级加成: the whole-set bonus tiers, each reached at a total level (count_level).
/// </summary>
[DataManager("equip_postion_inlay_ext")]
public class HKEquipPositionInlayExtManager : DataBaseManager<HKEquipPositionInlayExtManager, table_equip_postion_inlay_ext>
{
    /// <summary>
    /// The tiers in ascending count_level.
    /// </summary>
    private List<table_equip_postion_inlay_ext> tiers = new List<table_equip_postion_inlay_ext>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        tiers = rawDatas.OrderBy(d => d.count_level).ToList();
    }

    /// <summary>
    /// The highest tier the total level reaches; null below the first tier.
    /// </summary>
    public table_equip_postion_inlay_ext GetCurrLvData(int _totalLv)
    {
        table_equip_postion_inlay_ext data = null;
        for (int i = 0; i < tiers.Count; i++)
        {
            if (tiers[i].count_level <= _totalLv)
            {
                data = tiers[i];
            }
        }
        return data;
    }

    /// <summary>
    /// The first tier above the total level; null when every tier is reached.
    /// </summary>
    public table_equip_postion_inlay_ext GetNextLvData(int _totalLv)
    {
        for (int i = 0; i < tiers.Count; i++)
        {
            if (tiers[i].count_level > _totalLv)
            {
                return tiers[i];
            }
        }
        return null;
    }
}
