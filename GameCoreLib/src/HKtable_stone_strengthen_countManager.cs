/*
 * Indexes stone strengthen count rows by id after the base loader fills rawDatas, so GetDataInfo
 * can fetch a row by its id.
 */
using System.Collections.Generic;

[DataManager("stone_strengthen_count", null)]
public class HKtable_stone_strengthen_countManager : DataBaseManager<HKtable_stone_strengthen_countManager, table_stone_strengthen_count>
{
    public Dictionary<int, table_stone_strengthen_count> Datas = new Dictionary<int, table_stone_strengthen_count>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);

        for (var _i = 0; _i < rawDatas.Count; _i++)
        {
            var _info = rawDatas[_i];
            // Null rows are skipped, and when an id repeats only the first row is kept.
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

    public table_stone_strengthen_count GetDataInfo(int _id)
    {
        return Datas.GetValue(_id, null);
    }
}
