/*
 * Indexes the recharge duobao table rows after the base loader fills rawDatas: one map finds a row
 * by id, the other groups rows under a "day_round" string key. Both lookups return null when
 * nothing matches.
 */
using System.Collections.Generic;
using System.Linq;

[DataManager("recharge_duobao")]
public class HKRechargeDuobaoManager : DataBaseManager<HKRechargeDuobaoManager, table_recharge_duobao>
{
    private readonly Dictionary<int, table_recharge_duobao> dataIds = new Dictionary<int, table_recharge_duobao>();
    private readonly Dictionary<string, List<table_recharge_duobao>> datas = new Dictionary<string, List<table_recharge_duobao>>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        string key = string.Empty;
        for (int i = 0; i < this.rawDatas.Count; i++)
        {
            table_recharge_duobao data = this.rawDatas[i];
            // Dictionary.Add throws on a repeated key, so two rows with the same id stop the load.
            this.dataIds.Add(data.id, data);
            // For day 3 and open_round 2 the key is "3_2"; GetDataByDay must build keys in exactly
            // this format to find the group.
            key = string.Format("{0}_{1}", data.day, data.open_round);
            if (!this.datas.ContainsKey(key))
            {
                this.datas.Add(key, new List<table_recharge_duobao>());
            }
            this.datas[key].Add(data);
        }
    }

    public table_recharge_duobao GetDataById(int _id)
    {
        if (this.dataIds.ContainsKey(_id))
        {
            return this.dataIds[_id];
        }
        return null;
    }

    public List<table_recharge_duobao> GetDataByDay(int _day,int _open_round)
    {
        string key = string.Format("{0}_{1}", _day, _open_round);
        if (this.datas.ContainsKey(key))
        {
            // Each call builds a new list sorted by id, so a caller changing it leaves the stored
            // group unchanged.
            return this.datas[key].OrderBy(l => l.id).ToList();
        }
        return null;
    }
}
