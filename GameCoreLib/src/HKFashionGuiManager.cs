using System.Collections.Generic;

/// <summary>
/// 时装柜等级表的管理: one row per level, each with its properties parsed from "key#value|...".
/// </summary>
[DataManager("fashion_gui")]
public class HKFashionGuiManager : DataBaseManager<HKFashionGuiManager, table_fashion_gui>
{
    private Dictionary<int, table_fashion_gui> levelDatas = new Dictionary<int, table_fashion_gui>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        for (int i = 0; i < rawDatas.Count; i++)
        {
            table_fashion_gui item = rawDatas[i];
            item.propertyData = ParseProperty(item.propertys);
            // A duplicate level keeps the first row.
            if (!levelDatas.ContainsKey(item.level))
            {
                levelDatas.Add(item.level, item);
            }
        }
    }

    /// <summary>
    /// An entry that is not a "key#value" pair is skipped.
    /// </summary>
    private List<HKProperty> ParseProperty(string _propertys)
    {
        List<HKProperty> list = new List<HKProperty>();
        if (string.IsNullOrEmpty(_propertys))
        {
            return list;
        }
        string[] groups = _propertys.Split('|');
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
    /// Null when the level has no row.
    /// </summary>
    public table_fashion_gui GetDataByLevel(int _level)
    {
        table_fashion_gui data = null;
        levelDatas.TryGetValue(_level, out data);
        return data;
    }
}
