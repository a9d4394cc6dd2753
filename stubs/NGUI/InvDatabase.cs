// Stand-in for NGUI (inventory example): InvDatabase, the item templates of the active databases.
using System.Collections.Generic;
using UnityEngine;

public class InvDatabase : MonoBehaviour
{
	// Databases that are enabled, in the order they were enabled.
	public static readonly List<InvDatabase> list = new List<InvDatabase>();

	public List<InvBaseItem> items = new List<InvBaseItem>();

	void OnEnable() { list.Add(this); }
	void OnDisable() { list.Remove(this); }

	public static InvBaseItem FindByID(int id)
	{
		foreach (InvDatabase db in list)
		{
			InvBaseItem item = db.items.Find(i => i.id == id);
			if (item != null) return item;
		}
		return null;
	}
}
