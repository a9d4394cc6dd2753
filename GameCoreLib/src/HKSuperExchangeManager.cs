/*
 * After the base class loads the table, rows are grouped under a "day_round" key, and lookups for
 * one day and round are answered from those groups.
 */
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// 超值兑换表，按天和轮次分组
/// </summary>
[DataManager("super_exchange")]
public class HKSuperExchangeManager : DataBaseManager<HKSuperExchangeManager, table_super_exchange>
{
    readonly Dictionary<string, List<table_super_exchange>> datas = new Dictionary<string, List<table_super_exchange>>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        for (int i = 0; i < rawDatas.Count; i++)
        {
            var _data = rawDatas[i];
            // For example, day 3 round 2 gives the key "3_2". Rows inside a group stay in table
            // order.
            string _key = string.Format("{0}_{1}", _data.day, _data.round);
            if (!datas.ContainsKey(_key))
            {
                datas.Add(_key, new List<table_super_exchange>());
            }
            datas[_key].Add(_data);
        }
    }

    /// <summary>
    /// 某天某轮的兑换，按特权类型排序；没有返回null
    /// </summary>
    public List<table_super_exchange> GetDataByDay(int _day, int _round)
    {
        string _key = string.Format("{0}_{1}", _day, _round);
        if (datas.ContainsKey(_key))
            return datas[_key].OrderBy(l => l.tequan_type).ToList();
        return null;
    }

    /// <summary>
    /// 某天某轮的第一条兑换，没有返回null
    /// </summary>
    public table_super_exchange GetFirstDataByDay(int _day, int _round)
    {
        string _key = string.Format("{0}_{1}", _day, _round);
        if (datas.ContainsKey(_key) && datas[_key].Count > 0)
            return datas[_key][0];
        return null;
    }
}
