/// <summary>
/// Dark tower kinds and the server area the client runs for.
/// </summary>
public class HKDarkTowerDefine
{
    /// <summary>
    /// The area the game is published in; otherArea is every area without its own rules.
    /// </summary>
    public enum DifferentArea
    {
        otherArea,
        TaiWan,
    }

    // The three kinds below are only named by the hot-fix delegate bridge; no code
    // uses a member of them.
    public enum DarkTowerPattern
    {
    }

    public enum TowerType
    {
    }

    public enum TeamTowerType_Group
    {
    }
}
