/// <summary>
/// Item kinds (table_item_model.kind). The numbers the code compares kinds with: 4 a gem
/// (HKRoleItemManager, HKItemFace), 18 equipment (HKShopBuyItemTips), 19 an item the player uses
/// (EquipLotteryModel), 23 a mercenary (HKMercenBoxOpenUI). No line gives the fashion kind's
/// number: 20 is a guess.
/// </summary>
public enum EnumItemKind
{
    Gem = 4,
    Equip = 18,
    UseItem = 19,
    Fashion = 20,
    Mercen = 23,
}
