/*
 * Indexes stone strengthen grade rows by id after the base loader fills rawDatas; GetDataInfo then
 * reads from that index.
 */
using System.Collections.Generic;

[DataManager("stone_strengthen_grade", null)]
public class HKtable_stone_strengthen_gradeManager : DataBaseManager<HKtable_stone_strengthen_gradeManager, table_stone_strengthen_grade>
{
    public Dictionary<int, table_stone_strengthen_grade> Datas = new Dictionary<int, table_stone_strengthen_grade>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);

        for (var _i = 0; _i < rawDatas.Count; _i++)
        {
            var _info = rawDatas[_i];
            // Null rows are ignored, and a repeated id keeps the first row it met.
            if (null == _info)
            {
                continue;
            }

            if (Datas.ContainsKey(_info.id) == false)
            {
                Datas.Add(_info.id, _info);
            }
        }
    }

    public table_stone_strengthen_grade GetDataInfo(int _id)
    {
        return Datas.GetValue(_id, null);
    }
}
