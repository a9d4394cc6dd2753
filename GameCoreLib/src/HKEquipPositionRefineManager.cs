using System.Collections.Generic;

/// <summary>
/// 装备部位洗练配置: the reroll costs of each equipment position, keyed by position.
/// </summary>
[DataManager("equip_postion_xilian_config")]
public class HKEquipPositionRefineManager : DataBaseManager<HKEquipPositionRefineManager, table_equip_postion_xilian_config>
{
    private Dictionary<int, table_equip_postion_xilian_config> Datas = new Dictionary<int, table_equip_postion_xilian_config>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        for (int i = 0; i < rawDatas.Count; i++)
        {
            table_equip_postion_xilian_config item = rawDatas[i];
            // A duplicate position keeps the first row.
            if (!Datas.ContainsKey(item.id))
            {
                Datas.Add(item.id, item);
            }
        }
    }

    /// <summary>
    /// Null when the position has no row.
    /// </summary>
    public table_equip_postion_xilian_config GetData(int _equipPosition)
    {
        table_equip_postion_xilian_config data = null;
        Datas.TryGetValue(_equipPosition, out data);
        return data;
    }
}
