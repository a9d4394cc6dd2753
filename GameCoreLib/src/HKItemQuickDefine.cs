/// <summary>
/// 快捷使用提示的定义
/// </summary>
public class HKItemQuickDefine
{
    /// <summary>
    /// 快捷使用类型, cast from table_item_model.is_tanchuang, so it keeps the table's numbering.
    /// The numbers below are a guess: 0 is left for items that pop no quick-use tip.
    /// </summary>
    public enum ItemQuickType
    {
        BetterEquip = 1,
        UseItem = 2,
        TeshuItem = 3,
        GrowthMaterial = 4,
        DeityWeapon = 5,
    }
}
