/// <summary>
/// 公会战首胜奖励表
/// </summary>
[DataManager("guild_fight_first_reward")]
public class HKGuildFightFirstRewardManager : DataBaseManager<HKGuildFightFirstRewardManager, table_guild_fight_first_reward>
{
    /// <summary>
    /// 没有这个id返回null
    /// </summary>
    public table_guild_fight_first_reward GetDataById(int _id)
    {
        // Linear scan of rawDatas; with duplicate ids, List.Find returns the first matching row.
        return rawDatas.Find(l => l.id == _id);
    }
}
