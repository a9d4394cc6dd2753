using System.Collections.Generic;

/// <summary>
/// 装备部位升星表: rows by slot (postion) and star level, and the bonus tiers (rows with
/// extProperty) of each slot.
/// </summary>
[DataManager("equip_postion_shengxing")]
public class HKEquipPositionShengXingManager : DataBaseManager<HKEquipPositionShengXingManager, table_equip_postion_shengxing>
{
    /// <summary>
    /// Bonus tiers of each slot, by level ascending.
    /// </summary>
    private Dictionary<int, List<table_equip_postion_shengxing>> extDatas = new Dictionary<int, List<table_equip_postion_shengxing>>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        extDatas.Clear();
        for (int i = 0; i < rawDatas.Count; i++)
        {
            table_equip_postion_shengxing item = rawDatas[i];
            item.baseProperty = ParseProperty(item.propertys);
            item.extProperty = ParseProperty(item.ext_propertys);
            item.materials = new List<KeyValuePair<int, int>>();
            if (item.need_item1 != 0 && item.need_item1_num != 0)
            {
                item.materials.Add(new KeyValuePair<int, int>(item.need_item1, item.need_item1_num));
            }
            if (item.need_item2 != 0 && item.need_item2_num != 0)
            {
                item.materials.Add(new KeyValuePair<int, int>(item.need_item2, item.need_item2_num));
            }
            if (item.extProperty.Count > 0)
            {
                List<table_equip_postion_shengxing> list;
                if (!extDatas.TryGetValue(item.postion, out list))
                {
                    list = new List<table_equip_postion_shengxing>();
                    extDatas.Add(item.postion, list);
                }
                list.Add(item);
            }
        }
        foreach (var list in extDatas.Values)
        {
            list.Sort((a, b) => a.level.CompareTo(b.level));
        }
    }

    /// <summary>
    /// "key#value|key#value"; an entry that is not a pair is skipped.
    /// </summary>
    private static List<HKProperty> ParseProperty(string _str)
    {
        List<HKProperty> list = new List<HKProperty>();
        if (string.IsNullOrEmpty(_str))
        {
            return list;
        }
        string[] groups = _str.Split('|');
        for (int i = 0; i < groups.Length; i++)
        {
            string[] pair = groups[i].Split('#');
            if (pair.Length != 2)
            {
                continue;
            }
            HKProperty property = new HKProperty(int.Parse(pair[0]));
            property.SetPropertyValueByValueType(pair[1]);
            list.Add(property);
        }
        return list;
    }

    /// <summary>
    /// The row of a slot at a star level; null when there is none (e.g. beyond the top level).
    /// </summary>
    public table_equip_postion_shengxing GetData(int _position, int _level)
    {
        return rawDatas.Find(l => l.postion == _position && l.level == _level);
    }

    /// <summary>
    /// The bonus tiers of a slot keyed by their star level; empty when the slot has none.
    /// </summary>
    public Dictionary<int, table_equip_postion_shengxing> GetExtDataByPosition(int _position)
    {
        Dictionary<int, table_equip_postion_shengxing> dic = new Dictionary<int, table_equip_postion_shengxing>();
        List<table_equip_postion_shengxing> list;
        if (extDatas.TryGetValue(_position, out list))
        {
            for (int i = 0; i < list.Count; i++)
            {
                dic[list[i].level] = list[i];
            }
        }
        return dic;
    }

    /// <summary>
    /// The highest bonus tier of the slot reached at _level; the first tier when none is reached
    /// yet; null when the slot has no bonus tiers.
    /// </summary>
    public table_equip_postion_shengxing GetExtData(int _position, int _level)
    {
        List<table_equip_postion_shengxing> list;
        if (!extDatas.TryGetValue(_position, out list) || list.Count == 0)
        {
            return null;
        }
        table_equip_postion_shengxing found = list[0];
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].level <= _level)
            {
                found = list[i];
            }
        }
        return found;
    }

    /// <summary>
    /// The bonus tier after _data in its slot; null when _data is the last one.
    /// </summary>
    public table_equip_postion_shengxing GetNextData(table_equip_postion_shengxing _data)
    {
        List<table_equip_postion_shengxing> list;
        if (_data == null || !extDatas.TryGetValue(_data.postion, out list))
        {
            return null;
        }
        int index = list.IndexOf(_data);
        return index >= 0 && index + 1 < list.Count ? list[index + 1] : null;
    }

    /// <summary>
    /// The bonus tier before _data in its slot; null when _data is the first one.
    /// </summary>
    public table_equip_postion_shengxing GetPreData(table_equip_postion_shengxing _data)
    {
        List<table_equip_postion_shengxing> list;
        if (_data == null || !extDatas.TryGetValue(_data.postion, out list))
        {
            return null;
        }
        int index = list.IndexOf(_data);
        return index > 0 ? list[index - 1] : null;
    }
}
