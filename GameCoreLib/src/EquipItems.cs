/*
 * Equips the items listed in itemIDs on startup, adding an InvEquipment component if the object
 * lacks one and giving each item a random quality and level. Unknown IDs are skipped with a
 * warning, then the component destroys itself so this runs only once.
 */
using UnityEngine;

/// <summary>
/// Example script showing how to equip a specified set of items.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Items")]
public class EquipItems : MonoBehaviour
{
	public int[] itemIDs;

	void Start ()
	{
		if (itemIDs != null && itemIDs.Length > 0)
		{
			InvEquipment eq = GetComponent<InvEquipment>();
			if (eq == null) eq = gameObject.AddComponent<InvEquipment>();

			const int qualityCount = 12; // In case items are randomized
			int count = itemIDs.Length;

			for (int i = 0; i < count; ++i)
			{
				int id = itemIDs[i];
				InvBaseItem template = InvDatabase.FindByID(id);

				if (template != null)
				{
					InvGameItem item = new InvGameItem(id, template);
					// The integer overload of Random.Range excludes its upper bound, so the
					// quality index is 0 through 11.
					item.quality = (InvGameItem.Quality)Random.Range(0, qualityCount);
					item.itemLevel = NGUITools.RandomRange(template.minItemLevel, template.maxItemLevel);
					eq.Equip(item);
				}
				else Debug.LogWarning("Can't resolve the item ID of " + id);
			}
		}
		Destroy(this);
	}
}
