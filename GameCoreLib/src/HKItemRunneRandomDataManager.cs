using System.Collections.Generic;

/// <summary>
/// 装备符文随机表的管理: rows keyed by rune id.
/// </summary>
[DataManager("item_rune_random")]
public class HKItemRunneRandomDataManager : DataBaseManager<HKItemRunneRandomDataManager, table_item_rune_random>
{
    private Dictionary<int, table_item_rune_random> Datas = new Dictionary<int, table_item_rune_random>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        for (int i = 0; i < rawDatas.Count; i++)
        {
            table_item_rune_random item = rawDatas[i];
            // A duplicate id keeps the first row.
            if (!Datas.ContainsKey(item.id))
            {
                Datas.Add(item.id, item);
            }
        }
    }

    /// <summary>
    /// Null when the id is not in the table (0 for an equipment without a rune).
    /// </summary>
    public table_item_rune_random GetItemRuneRandomDataById(int _id)
    {
        table_item_rune_random data = null;
        Datas.TryGetValue(_id, out data);
        return data;
    }
}
