// Stand-in for NGUI (inventory example): InvEquipment, the items worn, one per slot.
using System.Collections.Generic;
using UnityEngine;

public class InvEquipment : MonoBehaviour
{
	readonly Dictionary<InvBaseItem.Slot, InvGameItem> mItems = new Dictionary<InvBaseItem.Slot, InvGameItem>();

	// Puts item in its template's slot and returns what was there before.
	public InvGameItem Equip(InvGameItem item)
	{
		if (item == null || item.baseItem == null) return null;
		InvBaseItem.Slot slot = item.baseItem.slot;
		InvGameItem previous;
		mItems.TryGetValue(slot, out previous);
		mItems[slot] = item;
		return previous;
	}
}
