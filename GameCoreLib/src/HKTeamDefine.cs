/// <summary>
/// Team kinds (what a team is formed for) and their rules.
/// </summary>
public partial class HKTeamDefine
{
    /// <summary>
    /// Sent to and read from the server as a byte and written as a number into chat links; no
    /// code fixes the numbers, so the order is a guess.
    /// </summary>
    public enum TeamType
    {
        Rift,
        RiftInfernal,
        RiftNoble,
        BattleOfAbyss,
        ChuangGuan,
        CopyOfMaterial,
        GuildBoss,
        Shenyunzhidi,
        WorldBoss,
        Manifold,
    }

    /// <summary>
    /// True while the team fights a cross-server battle.
    /// </summary>
    public static bool kuafu = false;

    // No code gives a per-kind cap; the team list reads a cap of 3 ("With cap 3 and 2
    // members, slots 0 and 1 are filled, slot 2 is empty").
    private const int TeamPlayerMaxNum = 3;

    private static readonly HKI18NDefine.TextList<TeamType> teamTypeNames = new HKI18NDefine.TextList<TeamType>();

    /// <summary>
    /// The most players a team of this kind holds.
    /// </summary>
    public static int GetTeamPlayerMaxNum(TeamType _teamType)
    {
        return TeamPlayerMaxNum;
    }

    /// <summary>
    /// The kind's name shown on an invitation (a row of the translation table).
    /// </summary>
    public static string GetInviteShowTypeName(TeamType _teamType)
    {
        return teamTypeNames[_teamType];
    }
}
