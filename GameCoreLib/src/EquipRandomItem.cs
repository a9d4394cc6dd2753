/*
 * On click, builds an item from a random template in the first database's list, gives it a random
 * quality and level, and equips it. Nothing happens when no equipment is set or the list is empty.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Simple example script that creates an item on click, randomizing its quality.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Random Item")]
public class EquipRandomItem : MonoBehaviour
{
	public InvEquipment equipment;

	void OnClick ()
	{
		if (equipment == null) return;
		List<InvBaseItem> items = InvDatabase.list[0].items;
		if (items.Count == 0) return;

		const int qualityCount = 12;

		int index = Random.Range(0, items.Count);
		InvBaseItem template = items[index];
		// The position in the list is passed as the item ID, not an ID stored on the template.
		InvGameItem item = new InvGameItem(index, template);
		item.quality = (InvGameItem.Quality)Random.Range(0, qualityCount);
		item.itemLevel = NGUITools.RandomRange(template.minItemLevel, template.maxItemLevel);
		equipment.Equip(item);
	}
}
