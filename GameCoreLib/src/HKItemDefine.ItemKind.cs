/// <summary>
/// Item kinds (table_item_model.kind) that callers name. Only the members used; the numbers come
/// from the code that tests the same kinds by number.
/// </summary>
public partial class HKItemDefine
{
	public enum ItemKind
	{
		/// <summary>
		/// HKRoleItemManager.GetSuitEquipInBody: worn kind-10 items with a SuitId.
		/// </summary>
		装备类型 = 10,

		/// <summary>
		/// HKRoleItemManager leaves worn kind-18 items out of the strengthen total.
		/// </summary>
		时装类装备 = 18,
	}

	public enum ItemKindType
	{
		/// <summary>
		/// HKMercenBoxOpenUI: kind 19 opens the mercenary showcase.
		/// </summary>
		Mercen = 19,

		/// <summary>
		/// HKMercenBoxOpenUI: kind 23 opens the piece detail.
		/// </summary>
		MercenPiece = 23,
	}
}
