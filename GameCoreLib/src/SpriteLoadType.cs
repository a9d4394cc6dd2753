/// <summary>
/// 精灵资源的类别，决定加载目录（HKLoadSpriteManager）
/// </summary>
public enum SpriteLoadType
{
    /// <summary>
    /// The members have no explicit values, so Hero is 0 and each later member counts up by one.
    /// </summary>
    Hero,
    Monster,
    Equip,
    Bullet,
    Boss,
    Map,
    ScnenItem,
    NPC,
}
