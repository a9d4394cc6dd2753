/*
 * Returns suit property rows from a public dictionary keyed by id. LoadAddData checks the constant
 * path name and then invokes the callback without reading anything into Datas.
 */
using System.Collections.Generic;

public class HKItemSuitPropertyDataManager : HKSingletonMonoBehaviour<HKItemSuitPropertyDataManager>
{
	private const string File_Name = "DataBaseTables/item_suit_property";

	public Dictionary<int, table_item_suit_property> Datas = new Dictionary<int, table_item_suit_property>();

	public void LoadAddData(System.Action _loadEvent)
	{
		if (string.IsNullOrEmpty(File_Name))
		{
			HKDebug.Log("item suit property no found", "g");
			return;
		}

		if (_loadEvent != null)
			_loadEvent();
	}

	public table_item_suit_property GetItemSuitProperty(int _id)
	{
		table_item_suit_property data = null;
		// Returns null when the id is absent.
		if (Datas.TryGetValue(_id, out data))
		{
			return data;
		}
		return null;
	}
}
