/// <summary>
/// 物品种类 (table_item_model.kind). Only the kinds the code names: 19 is a mercenary and 23 its
/// soul stone, as HKMercenBoxOpenUI and HKItemDefine.MercenHun number them.
/// </summary>
public enum ITEM_KIND
{
    PET = 19,
    PET_SOUL = 23,
}
