/// <summary>
/// 佣兵列表项的显示类型
/// </summary>
public enum ShowType
{
    // None is the default every other list shows as; only Dungeon is named by the code.
    None,
    Dungeon,
}
