/// <summary>
/// The ways a guild takes new members.
/// </summary>
public partial class HKGuildDefine
{
    /// <summary>
    /// How a guild takes new members; the value is the index into HKGuildNetData.guildLimitType
    /// ("Free to join", "Apply to join", "Reject all").
    /// </summary>
    public enum HKGuildJoinType
    {
        // 2 is the "Reject all" entry of guildLimitType; 0 and 1 have no name in the code.
        EDDISREJECTED = 2,
    }
}
