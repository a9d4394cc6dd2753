/// <summary>
/// 邮件里显示的货币，值是道具id(同HKItemDefine的SoulId/CoinId/ExpId/DiamondId/SpId)
/// </summary>
public enum ItemType
{
    /// <summary>
    /// The values are item ids, not indexes, so they must not be renumbered.
    /// </summary>
    Gold = 102,
    Exed = 103,
    Diamond = 104,
    PhyStrength = 105,
}
