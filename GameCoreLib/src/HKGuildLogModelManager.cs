using System.Collections.Generic;

/// <summary>
/// The guild log's templates (table guild_log_model), kept by id: a log entry names its template,
/// whose text takes the entry's parameters (HKUIGuildLogItem).
/// </summary>
[DataManager("guild_log_model")]
public class HKGuildLogModelManager : DataBaseManager<HKGuildLogModelManager, table_guild_log_model>
{
    private readonly Dictionary<int, table_guild_log_model> models = new Dictionary<int, table_guild_log_model>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        models.Clear();
        for (int i = 0; i < rawDatas.Count; i++)
        {
            models[rawDatas[i].id] = rawDatas[i];
        }
    }

    /// <summary>The template of this id; null when the table has none.</summary>
    public table_guild_log_model GetDataById(int _id)
    {
        table_guild_log_model model;
        models.TryGetValue(_id, out model);
        return model;
    }
}
