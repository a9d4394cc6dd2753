/*
 * Indexes cbdg task rows by id and serves lookups by id, by type, or all rows at once.
 */
using System.Collections.Generic;
using System.Linq;

[DataManager("cbdg_task")]
public class HKcbdgTaskDataManager : DataBaseManager<HKcbdgTaskDataManager, table_cbdg_task>
{
    private readonly Dictionary<int, table_cbdg_task> datas = new Dictionary<int, table_cbdg_task>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        for (var i = 0; i < rawDatas.Count; i++)
        {
            var _rawData = rawDatas[i];
            datas.Add(_rawData.id, _rawData);
        }
    }

    public table_cbdg_task GetDataById(int _id)
    {
        if (datas.TryGetValue(_id, out var value))
            return value;
        return null;
    }

    /// <summary>
    /// Both list getters build a new list on each call, so callers may change it without touching
    /// the dictionary. A type with no match gives an empty list.
    /// </summary>
    public List<table_cbdg_task> GetDataAll()
    {
        return datas.Values.ToList();
    }

    public List<table_cbdg_task> GetDatasByType(int _type)
    {
        return datas.Values.Where(l => l.type == _type).ToList();
    }
}
