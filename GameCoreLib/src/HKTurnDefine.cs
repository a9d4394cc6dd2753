using static HKSpriteDefine;

/// <summary>
/// 变身的定义
/// </summary>
public class HKTurnDefine
{
    /// <summary>
    /// Bounds of the form types, compared with HkTurnedItem.turnedType. AirCraft is taken to be the
    /// last of the evil forms (Fire, Thunder, Poison); the holy forms after it use another skill
    /// material. This boundary is a guess.
    /// </summary>
    public static class TurnedType
    {
        public const HKPlayerState AirCraft = HKPlayerState.Poison;
    }
}
