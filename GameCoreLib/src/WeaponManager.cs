using System.Collections.Generic;

/// <summary>
/// 神兵表的管理: rows indexed by weapon id.
/// </summary>
[DataManager("weapon")]
public class WeaponManager : DataBaseManager<WeaponManager, table_weapon>
{
    public Dictionary<int, table_weapon> Datas = new Dictionary<int, table_weapon>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        for (int i = 0; i < rawDatas.Count; i++)
        {
            table_weapon item = rawDatas[i];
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
    public table_weapon GetDataById(int _id)
    {
        table_weapon data = null;
        Datas.TryGetValue(_id, out data);
        return data;
    }
}
