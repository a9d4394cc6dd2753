/// <summary>
/// 公会福利升级表
/// </summary>
[DataManager("guild_fuli_up")]
public class HKGuildFuliUpManager : DataBaseManager<HKGuildFuliUpManager, table_guild_fuli_up>
{
    /// <summary>
    /// 按福利等级取，没有返回null
    /// </summary>
    public table_guild_fuli_up GetGuildFuliUpById(int _id)
    {
        // Callers such as HKGuildHallWindow pass the current welfare grade as the id; the first
        // matching row wins.
        return rawDatas.Find(l => l.id == _id);
    }
}
