public partial class HKItemDefine
{
    /// <summary>
    /// Item kinds (table_item_model.kind) the equipment code compares with. 18 is equipment
    /// (HKShopBuyItemTips: "kind == 18，装备"); the fashion kind is a guess, no table or comment
    /// gives it.
    /// </summary>
    public enum ItemKind
    {
        装备类型 = 18,
        时装类装备 = 22,
    }

    /// <summary>
    /// Item kinds the mercenary altar tells apart: a mercenary card and a mercenary soul (shard),
    /// numbered as ITEM_KIND.PET / PET_SOUL and HKItemType.MercenCard / hechengsui.
    /// </summary>
    public enum ItemKindType
    {
        Mercen = 19,
        MercenPiece = 23,
    }
}
