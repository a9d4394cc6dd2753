/// <summary>
/// Item kinds (table_item_model.kind). The numbers the code compares kinds with: 4 a gem
/// (HKRoleItemManager, HKItemFace), 18 fashion equipment (HKItemDefine.Fashion_equip_type,
/// HKFashionEquipPreview), 19 an item the player uses (EquipLotteryModel), 23 a mercenary
/// (HKMercenBoxOpenUI).
/// </summary>
public enum EnumItemKind
{
    Gem = 4,
    Fashion = 18,
    UseItem = 19,
    Mercen = 23,
}
