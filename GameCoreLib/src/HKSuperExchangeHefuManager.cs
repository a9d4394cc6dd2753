/*
 * Indexes the loaded super_exchange_hefu rows twice, by id and grouped under a "day_round" string
 * key, and answers lookups from those two maps. LoadTableData must run first, or every getter
 * returns null.
 */
using System.Collections.Generic;
using System.Linq;

[DataManager ("super_exchange_hefu")]
public class HKSuperExchangeHefuManager : DataBaseManager<HKSuperExchangeHefuManager, table_super_exchange_hefu>
{
    readonly Dictionary<int, table_super_exchange_hefu> dataIds = new Dictionary<int, table_super_exchange_hefu>();
    readonly Dictionary<string, List<table_super_exchange_hefu>> datas = new Dictionary<string, List<table_super_exchange_hefu>>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        string _key = string.Empty;
        for (int i = 0; i < rawDatas.Count; i++)
        {
            var _data = rawDatas[i];
            // Dictionary.Add throws on a repeated id, so each row id must be unique.
            dataIds.Add(_data.id, _data);
            // Day 3, round 2 gives key "3_2"; rows keep table order within a group.
            _key = string.Format("{0}_{1}", _data.day, _data.round);
            if (!datas.ContainsKey(_key))
            {
                datas.Add(_key, new List<table_super_exchange_hefu>());
            }
            datas[_key].Add(_data);
        }
    }

    public table_super_exchange_hefu GetDataById(int _id)
    {
        if (dataIds.ContainsKey(_id))
            return dataIds[_id];
        return null;
    }

    public List<table_super_exchange_hefu> GetDataByDay(int _day, int _round)
    {
        string _key = string.Format("{0}_{1}", _day, _round);
        if (datas.ContainsKey(_key))
            return datas[_key].OrderBy(l => l.tequan_type).ToList();
        return null;
    }

    public table_super_exchange_hefu GetFirstDataByDay(int _day, int _round)
    {
        string _key = string.Format("{0}_{1}", _day, _round);
        if (datas.ContainsKey(_key) && datas[_key].Count > 0)
            return datas[_key][0];
        return null;
    }
}
