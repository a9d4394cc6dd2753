using System.Collections.Generic;

/// <summary>
/// 装备部位精炼表: rows by slot and jinglian level.
/// </summary>
[DataManager("equip_postion_jinglian")]
public class HKEquipPositionJingLianManager : DataBaseManager<HKEquipPositionJingLianManager, table_equip_postion_jinglian>
{
    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        for (int i = 0; i < rawDatas.Count; i++)
        {
            table_equip_postion_jinglian item = rawDatas[i];
            item.baseProperty = new List<HKProperty>();
            if (string.IsNullOrEmpty(item.propertys))
            {
                continue;
            }
            // "key#value|key#value"; an entry that is not a pair is skipped.
            string[] groups = item.propertys.Split('|');
            for (int j = 0; j < groups.Length; j++)
            {
                string[] pair = groups[j].Split('#');
                if (pair.Length != 2)
                {
                    continue;
                }
                HKProperty property = new HKProperty(int.Parse(pair[0]));
                property.SetPropertyValueByValueType(pair[1]);
                item.baseProperty.Add(property);
            }
        }
    }

    /// <summary>
    /// The row of a slot at a level; null when there is none (e.g. beyond the top level).
    /// </summary>
    public table_equip_postion_jinglian GetData(int _position, int _level)
    {
        return rawDatas.Find(l => l.postion == _position && l.level == _level);
    }

    /// <summary>
    /// The item ids (the drawings) that refining the slot from _level still needs: the cost
    /// items of its current level row; empty at the top level.
    /// </summary>
    public List<int> GetNeedTuZhiItems(int _position, int _level)
    {
        List<int> ids = new List<int>();
        if (GetData(_position, _level + 1) == null)
        {
            return ids;
        }
        table_equip_postion_jinglian data = GetData(_position, _level);
        if (data == null)
        {
            return ids;
        }
        if (data.need_item1 != 0)
        {
            ids.Add(data.need_item1);
        }
        if (data.need_item2 != 0)
        {
            ids.Add(data.need_item2);
        }
        return ids;
    }
}
