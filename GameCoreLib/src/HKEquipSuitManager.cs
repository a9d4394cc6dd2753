using System.Collections.Generic;

/// <summary>
/// 装备套装表的管理: rows by id, and by occupation, step and piece count.
/// </summary>
[DataManager("equip_suit")]
public class HKEquipSuitManager : DataBaseManager<HKEquipSuitManager, table_equip_suit>
{
    private Dictionary<int, table_equip_suit> Datas = new Dictionary<int, table_equip_suit>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        for (int i = 0; i < rawDatas.Count; i++)
        {
            table_equip_suit item = rawDatas[i];
            ParseProperty(item);
            // A duplicate id keeps the first row.
            if (!Datas.ContainsKey(item.id))
            {
                Datas.Add(item.id, item);
            }
        }
    }

    /// <summary>
    /// Fills baseProperty from "key#value|key#value"; an entry that is not a pair is skipped.
    /// </summary>
    private void ParseProperty(table_equip_suit _suit)
    {
        _suit.baseProperty = new List<HKProperty>();
        if (string.IsNullOrEmpty(_suit.propertys))
        {
            return;
        }
        string[] groups = _suit.propertys.Split('|');
        for (int i = 0; i < groups.Length; i++)
        {
            string[] pair = groups[i].Split('#');
            if (pair.Length != 2)
            {
                continue;
            }
            HKProperty property = new HKProperty(int.Parse(pair[0]));
            property.SetPropertyValueByValueType(pair[1]);
            _suit.baseProperty.Add(property);
        }
    }

    /// <summary>
    /// Null when the id is not in the table.
    /// </summary>
    public table_equip_suit GetDataById(int _id)
    {
        table_equip_suit data = null;
        Datas.TryGetValue(_id, out data);
        return data;
    }

    /// <summary>
    /// The suit of the occupation and step that needs _num pieces; null when there is none.
    /// </summary>
    public table_equip_suit GetDataByStep(int _occ, int _step, int _num)
    {
        foreach (table_equip_suit suit in Datas.Values)
        {
            if (suit.occ_id == _occ && suit.equip_step == _step && suit.equip_num == _num)
            {
                return suit;
            }
        }
        return null;
    }

    /// <summary>
    /// The full suit of the occupation and step: the row that needs the most pieces; null when
    /// there is none.
    /// </summary>
    public table_equip_suit GetDataByStep(int _occ, int _step)
    {
        table_equip_suit found = null;
        foreach (table_equip_suit suit in Datas.Values)
        {
            if (suit.occ_id == _occ && suit.equip_step == _step && (found == null || suit.equip_num > found.equip_num))
            {
                found = suit;
            }
        }
        return found;
    }
}
