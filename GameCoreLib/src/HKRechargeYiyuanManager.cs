/*
 * Loads rows into two indexes, one by id and one by a text key joining day and open round, so a
 * row can be found either way.
 */
using System.Collections.Generic;

[DataManager("recharge_yiyuan")]
public class HKRechargeYiyuanManager : DataBaseManager<HKRechargeYiyuanManager, table_recharge_yiyuan>
{
    private readonly Dictionary<int, table_recharge_yiyuan> dataIds = new Dictionary<int, table_recharge_yiyuan>();
    private readonly Dictionary<string, table_recharge_yiyuan> datas = new Dictionary<string, table_recharge_yiyuan>();
    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        string key = string.Empty;
        for (int i = 0; i < rawDatas.Count; i++)
        {
            var data = rawDatas[i];
            // Add throws on a repeated id, so ids must be unique here. The day/round key below
            // instead keeps the first row.
            dataIds.Add(data.id, data);
            // For example, day 3 and open round 2 give "3_2". GetDataByDay builds the key the same
            // way.
            key = string.Format("{0}_{1}",data.day, data.open_round);
            if (!datas.ContainsKey(key))
            {
                datas.Add(key, data);
            }
        }
    }

    public table_recharge_yiyuan GetDataById(int _id)
    {
        if (dataIds.ContainsKey(_id))
        {
            return dataIds[_id];
        }
        return null;
    }

    public table_recharge_yiyuan GetDataByDay(int _day, int _open_round)
    {
        var key = string.Format("{0}_{1}", _day, _open_round);
        if (datas.ContainsKey(key))
        {
            return datas[key];
        }
        return null;
    }

}
