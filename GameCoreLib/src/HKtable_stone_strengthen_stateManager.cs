/*
 * Indexes stone strengthen state rows by id after the base loader fills rawDatas, and GetDataInfo
 * answers lookups from that dictionary.
 */
using System.Collections.Generic;

[DataManager("stone_strengthen_state", null)]
public class HKtable_stone_strengthen_stateManager : DataBaseManager<HKtable_stone_strengthen_stateManager, table_stone_strengthen_state>
{
    public Dictionary<int, table_stone_strengthen_state> Datas = new Dictionary<int, table_stone_strengthen_state>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);

        for (var _i = 0; _i < rawDatas.Count; _i++)
        {
            var _info = rawDatas[_i];
            // Skips null rows, and keeps only the earliest row for any duplicated id.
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

    public table_stone_strengthen_state GetDataInfo(int _id)
    {
        return Datas.GetValue(_id, null);
    }
}
