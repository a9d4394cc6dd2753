/*
 * One liveness box row. AnalysisData, which the box manager calls at load, parses box_reward into
 * integer pairs exposed through rewardItemList.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class table_liveness_box : HKDataModelInterface
{
	public int id;
	public int type;
	public int level_min;
	public int level_max;
	public int activity;
	public string box_name;
	public string box_name_i18n;
	public string box_icon;
	public string box_reward;

	public List<KeyValuePair<int, int>> rewardItemList
	{
		get
		{
			return this._rewardItemList;
		}
	}

	/// <summary>
	/// Pairs are separated by '#', each in the form a|b. For example, "1001|2#1002|5" gives
	/// (1001,2) and (1002,5). Parts without exactly two pieces are skipped, and int.Parse throws on
	/// non-numbers. An empty box_reward returns before the list is cleared, leaving it unchanged.
	/// </summary>
	public void AnalysisData()
	{
		if (string.IsNullOrEmpty(this.box_reward))
		{
			return;
		}
		this.rewardItemList.Clear();
		string[] array = this.box_reward.Split(new char[]
		{
			'#'
		});
		foreach (string text in array)
		{
			string[] array3 = text.Split(new char[]
			{
				'|'
			});
			if (array3.Length == 2)
			{
				int key = int.Parse(array3[0]);
				int value = int.Parse(array3[1]);
				KeyValuePair<int, int> item = new KeyValuePair<int, int>(key, value);
				this.rewardItemList.Add(item);
			}
		}
	}

	[NonSerialized]
	private List<KeyValuePair<int, int>> _rewardItemList = new List<KeyValuePair<int, int>>();

	public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
	{
		return false;
	}
}
