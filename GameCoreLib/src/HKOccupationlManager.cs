using System.Collections.Generic;

/// <summary>
/// 职业表的管理: rows keyed by occupation id.
/// </summary>
[DataManager("occupation")]
public class HKOccupationlManager : DataBaseManager<HKOccupationlManager, table_occupation>
{
    private Dictionary<int, table_occupation> Datas = new Dictionary<int, table_occupation>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        for (int i = 0; i < rawDatas.Count; i++)
        {
            table_occupation item = rawDatas[i];
            // A duplicate id keeps the first row.
            if (!Datas.ContainsKey(item.id))
            {
                Datas.Add(item.id, item);
            }
        }
    }

    /// <summary>
    /// Null when the id is not in the table.
    /// </summary>
    public table_occupation GetOccupationById(int _id)
    {
        table_occupation data = null;
        Datas.TryGetValue(_id, out data);
        return data;
    }
}
