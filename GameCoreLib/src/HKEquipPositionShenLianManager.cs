/// <summary>
/// 装备部位神炼表
/// </summary>
[DataManager("equip_postion_shenlian")]
public class HKEquipPositionShenLianManager : DataBaseManager<HKEquipPositionShenLianManager, table_equip_postion_shenlian>
{
    /// <summary>
    /// After the base load fills rawDatas, parses each row's propertys text into baseProperty.
    /// Every row gets a new list, so baseProperty is empty rather than null when the text is empty.
    /// </summary>
    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        for (int i = 0; i < rawDatas.Count; i++)
        {
            table_equip_postion_shenlian item = rawDatas[i];
            item.baseProperty = new System.Collections.Generic.List<HKProperty>();
            if (string.IsNullOrEmpty(item.propertys))
            {
                continue;
            }
            // "key#value|key#value"; an entry that is not a pair is skipped.
            string[] groups = item.propertys.Split('|');
            for (int j = 0; j < groups.Length; j++)
            {
                // For example, "1#100|2#50" gives two properties: id 1 with value text "100" and
                // id 2 with "50".
                string[] pair = groups[j].Split('#');
                if (pair.Length != 2)
                {
                    continue;
                }
                // int.Parse throws on an id that is not numeric, which stops the load for all
                // later rows.
                HKProperty property = new HKProperty(int.Parse(pair[0]));
                property.SetPropertyValueByValueType(pair[1]);
                item.baseProperty.Add(property);
            }
        }
    }

    /// <summary>
    /// 某部位(id)的某一级，没有(如超过满级)返回null
    /// </summary>
    public table_equip_postion_shenlian GetData(int _position, int _level)
    {
        // Scans every row on each call and returns the first row that matches both id and level.
        return rawDatas.Find(l => l.id == _position && l.level == _level);
    }
}
