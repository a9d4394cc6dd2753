/// <summary>
/// Members that callers use on HKGuildDefine but the class doesn't hold.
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
