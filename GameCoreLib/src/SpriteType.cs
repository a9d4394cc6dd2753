/// <summary>
/// 机关（TrapConfig.TargetType）作用的精灵种类。The order is guessed (that of EnterTrap's switch).
/// </summary>
public enum SpriteType
{
    Monster,
    Hero,
    Player,
    PlotNpc,
    Mercenl,
}
