/*
 * One liveness table row. The RewardItem property lazily turns reward_show, a '#'-separated list
 * of item ids, into only those ids found in the item table.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class table_liveness : HKDataModelInterface
{
	public int id;
	public int order_id;
	public string name;
	public string name_i18n;
	public int open_interface;
	public int done_count;
	public int add_activity;
	public string reward_show;
	public string icon;
	public int item_id;
	public string play_des;
	public string play_des_i18n;
	public int model_open_id;
	public int npc_id;
	public string output_des_i18n;
	public int activity_id;

	public List<int> RewardItem
	{
		get
		{
			// Parsing runs only while the cached list is empty, so if no listed id resolves to an
			// item, it re-parses on every get. int.Parse throws on a non-numeric part. For
			// example, "101#102" where only 101 exists gives [101].
			if (this.rewardItem.Count <= 0 && !string.IsNullOrEmpty(this.reward_show))
			{
				string[] array = this.reward_show.Split(new char[]
				{
					'#'
				});
				foreach (string text in array)
				{
					table_item_model itemDataById = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(int.Parse(text));
					if (itemDataById != null)
					{
						this.rewardItem.Add(itemDataById.id);
					}
				}
			}
			return this.rewardItem;
		}
		set
		{
			this.rewardItem = value;
		}
	}

	/// <summary>
	/// NonSerialized keeps this cache out of serialized data.
	/// </summary>
	[NonSerialized]
	private List<int> rewardItem = new List<int>();

	public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
	{
		return false;
	}
}
