/// <summary>
/// 物品类型 (table_item_model.kind): 19 is a mercenary card and 23 a mercenary soul piece (合成碎),
/// as HKMercenBoxOpenUI and HKItemDefine.MercenHun number them.
/// </summary>
public enum HKItemType
{
    MercenCard = 19,
    hechengsui = 23,
}
