/*
 * Holds one activity_wzfz row as raw table fields. ParseReward turns rewards_join_items into
 * rewards and rewards_first_items into winReward as lists of integer pairs. Both lists stay null
 * until ParseReward runs.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class table_activity_wzfz:HKDataModelInterface
{
	public System.Int32 id;
	public System.String name;
	public System.String name_i18n;
	public System.String rewards_first_items;
	public System.String rewards_first_shenbing_id;
	public System.String points_buffs;
	public System.String points_buff_ids;
	public System.String points_buff_level;
	public System.Int32 buff_born_num;
	public System.Int32 buff_born_dur;
	public System.String rewards_join_items;
	public System.String rewards_join_items_show;
	public System.String points_born;
	public System.String open_time;
	public System.Int32 score_kill;
	public System.Int32 score_live;
	public System.String kill_tips;
	public System.String kill_tips_i18n;
	public System.String be_killed_i18n;
	public System.String be_killed_tips_i18n;

	/// <summary>
	/// Built from rewards_join_items; it is empty, not null, after parsing a null or empty string.
	/// </summary>
	public List<KeyValuePair<int,int>> rewards
	{
		get { return _rewards; }
		set { _rewards = value; }
	}

	/// <summary>
	/// Built from rewards_first_items by the same rules as rewards.
	/// </summary>
	public List<KeyValuePair<int,int>> winReward
	{
		get { return _winReward; }
		set { _winReward = value; }
	}

	List<KeyValuePair<int,int>> _rewards;
	List<KeyValuePair<int,int>> _winReward;

	/// <summary>
	/// Each string holds entries separated by '|', each "a#b" becoming the pair (a,b);
	/// "1001#2|1002#5" gives [(1001,2),(1002,5)]. Empty entries and entries without exactly two
	/// parts are skipped. A non-integer makes int.Parse throw: in the first string both lists stay
	/// unset, and in the second only rewards is set.
	/// </summary>
	public void ParseReward()
	{
		var result = new List<KeyValuePair<int,int>>();
		if (!string.IsNullOrEmpty (rewards_join_items)) {
			var itemInfos = rewards_join_items.Split ('|');
			foreach (var item in itemInfos) {
				if (string.IsNullOrEmpty (item)) {
					continue;
				}
				var tempInfo = item.Split ('#');
				if (tempInfo.Length != 2) {
					continue;
				}
				result.Add (new KeyValuePair<int, int> (int.Parse (tempInfo [0]), int.Parse (tempInfo [1])));
			}
		}
		this.rewards = result;
		// A new list so that rewards and winReward never share one instance.
		result = new List<KeyValuePair<int,int>> ();
		if (!string.IsNullOrEmpty (rewards_first_items)) {
			var itemInfos = rewards_first_items.Split ('|');
			foreach (var item in itemInfos) {
				if (string.IsNullOrEmpty (item)) {
					continue;
				}
				var tempInfo = item.Split ('#');
				if (tempInfo.Length != 2) {
					continue;
				}
				result.Add (new KeyValuePair<int, int> (int.Parse (tempInfo [0]), int.Parse (tempInfo [1])));
			}
		}
		this.winReward = result;
	}

	/// <summary>
	/// Reports false for every field name and value.
	/// </summary>
	public bool CompatibleLocalFiled (string _filedName, object _fieldValue)
	{
		return false;
	}
}
