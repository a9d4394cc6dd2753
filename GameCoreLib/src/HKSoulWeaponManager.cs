using System.Collections.Generic;

/// <summary>
/// 魂器阶数表的管理: rows by growth system type and stage.
/// </summary>
[DataManager("soul_weapon")]
public class HKSoulWeaponManager : DataBaseManager<HKSoulWeaponManager, table_soul_weapon>
{
    private Dictionary<int, Dictionary<int, table_soul_weapon>> typeStageDic = new Dictionary<int, Dictionary<int, table_soul_weapon>>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        typeStageDic.Clear();
        for (int i = 0; i < rawDatas.Count; i++)
        {
            table_soul_weapon item = rawDatas[i];
            ParseProperty(item);
            Dictionary<int, table_soul_weapon> stages;
            if (!typeStageDic.TryGetValue(item.type, out stages))
            {
                stages = new Dictionary<int, table_soul_weapon>();
                typeStageDic.Add(item.type, stages);
            }
            // A repeated type/stage keeps the first row.
            if (!stages.ContainsKey(item.stage))
            {
                stages.Add(item.stage, item);
            }
        }
    }

    /// <summary>
    /// Fills baseProperty from "key#value|key#value"; an entry that is not a pair is skipped.
    /// </summary>
    private void ParseProperty(table_soul_weapon _row)
    {
        _row.baseProperty = new List<HKProperty>();
        if (string.IsNullOrEmpty(_row.propertys))
        {
            return;
        }
        string[] groups = _row.propertys.Split('|');
        for (int i = 0; i < groups.Length; i++)
        {
            string[] pair = groups[i].Split('#');
            if (pair.Length != 2)
            {
                continue;
            }
            HKProperty property = new HKProperty(int.Parse(pair[0]));
            property.SetPropertyValueByValueType(pair[1]);
            _row.baseProperty.Add(property);
        }
    }

    /// <summary>
    /// The row of the type and stage; null when there is none.
    /// </summary>
    public table_soul_weapon GetData(int _type, int _stage)
    {
        Dictionary<int, table_soul_weapon> stages;
        table_soul_weapon row = null;
        if (typeStageDic.TryGetValue(_type, out stages))
        {
            stages.TryGetValue(_stage, out row);
        }
        return row;
    }

    public table_soul_weapon GetData(HKCustomDefine.数值成长系统 _type, int _stage)
    {
        return GetData((int)_type, _stage);
    }

    /// <summary>
    /// Highest stage the table has for the type; 0 when the type has no rows.
    /// </summary>
    public int GetMaxStep(HKCustomDefine.数值成长系统 _type)
    {
        Dictionary<int, table_soul_weapon> stages;
        int max = 0;
        if (typeStageDic.TryGetValue((int)_type, out stages))
        {
            foreach (int stage in stages.Keys)
            {
                if (stage > max)
                {
                    max = stage;
                }
            }
        }
        return max;
    }
}
