/*
 * Keys guild_red_model rows by id after the base loader fills rawDatas, and looks them up by id.
 */
using System.Collections.Generic;
using XLua;

[Hotfix]
[DataManager("guild_red_model")]
public class HKGuildRedEnvelopeManager : DataBaseManager<HKGuildRedEnvelopeManager, table_guild_red_model> {
    public readonly Dictionary<int, table_guild_red_model> data = new Dictionary<int, table_guild_red_model>();

    public override void LoadTableData(string _tableName, string _typeFullName) {
        base.LoadTableData(_tableName, _typeFullName);

        for (var i = 0; i < rawDatas.Count; i++) {
            var temp = rawDatas[i];
            // Add throws on a repeated id, so ids in the table must be unique.
            data.Add(temp.id, temp);
            AnalysisData(temp);
        }
    }

    public void AnalysisData(table_guild_red_model _rewardModel) {}

    public table_guild_red_model GetData(int _id) {
        table_guild_red_model temp = null;
        // A missing id leaves temp null, so the caller gets null.
        data.TryGetValue(_id, out temp);
        return temp;
    }
}
