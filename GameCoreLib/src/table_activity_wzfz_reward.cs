/*
 * Holds an activity_wzfz_reward row: a score band and a reward string that ParseReward turns into
 * the rewards list.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class table_activity_wzfz_reward:HKDataModelInterface
{
	public System.Int32 id;
	/// <summary>
	/// score_min and score_max are inclusive bounds used by GetDataByScore.
	/// </summary>
	public int score_min;
	public int score_max;
	public string reward_items;

	public List<KeyValuePair<int,int>> rewards
	{
		get { return _rewards; }
		set { _rewards = value; }
	}
	List<KeyValuePair<int,int>> _rewards;

	/// <summary>
	/// Splits reward_items on '|' and each entry on '#'; "3#10" gives (3,10). Empty or malformed
	/// entries are skipped, and a null or empty string gives an empty list, while non-integers
	/// throw.
	/// </summary>
	public void ParseReward()
	{
		var result = new List<KeyValuePair<int,int>>();
		if (!string.IsNullOrEmpty (reward_items)) {
			var itemInfos = reward_items.Split ('|');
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
	}

	/// <summary>
	/// Reports false for every field name and value.
	/// </summary>
	public bool CompatibleLocalFiled (string _filedName, object _fieldValue)
	{
		return false;
	}
}
