/*
 * Loads tianti_pick_scope rows into rewardData by id and returns them all or by id; an unknown id
 * gives null.
 */
using System.Collections.Generic;
using System.Linq;

[DataManager("tianti_pick_scope")]
public class HKTianTiPickScopeManager : DataBaseManager<HKTianTiPickScopeManager, table_tianti_pick_scope>
{
    public readonly Dictionary<int, table_tianti_pick_scope> rewardData = new Dictionary<int, table_tianti_pick_scope>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        for (int i = 0; i < this.rawDatas.Count; i++)
        {
            table_tianti_pick_scope tempModel = rawDatas[i];

            // Dictionary.Add throws on a repeated id, so each id in the table must be unique.
            this.rewardData.Add(tempModel.id, tempModel);

            //根据需求解析数据
            AnalysisData(tempModel);
        }
    }

    public void AnalysisData(table_tianti_pick_scope tempModel)
    {
    }

    public List<table_tianti_pick_scope> GetAllData()
    {
        // The values are copied into a new list on each call, in dictionary order.
        return rewardData.Values.ToList();
    }

    public table_tianti_pick_scope GetData(int _id)
    {
        table_tianti_pick_scope _temp = null;
        if (this.rewardData.TryGetValue(_id, out _temp))
        {
            return _temp;
        }
        return null;
    }
}
