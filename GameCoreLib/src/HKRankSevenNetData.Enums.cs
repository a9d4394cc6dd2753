public partial class HKRankSevenNetData
{
    /// <summary>
    /// State of a ranking reward, as m_rankRewardDic holds it (0 can claim, 1 claimed, -1 cannot
    /// claim; GetRankRewardById also gives -1 for an unknown id).
    /// </summary>
    public enum EnumRankRewardState
    {
        CannotGet = -1,
        CanGet = 0,
        HasGet = 1,
    }

    /// <summary>
    /// Kind of a server-opening ranking (table_server_open_rank.type_rank). The table notes 0 level
    /// and 1 stage; the values of the top-up and arena rankings are guessed to follow.
    /// </summary>
    public enum EnumServerOpenActivityType
    {
        ServerOpenLevelRank = 0,
        ServerOpenStageRank = 1,
        ServerOpenTopUpRank = 2,              // guessed
        ServerOpenSmallPirateTheArenaRank = 3, // guessed
    }
}
