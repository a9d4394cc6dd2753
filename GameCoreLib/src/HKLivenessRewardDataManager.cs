/*
 * Stores liveness reward rows by id. As each first-seen row loads, its reward string is parsed
 * into RewardItem entries on the row's Rewards list. GetDataByActiveIDAndLevel then searches every
 * stored row by type and level.
 */
using System.Linq;
using System.Collections.Generic;

[DataManager("liveness_reward", null)]
public class HKLivenessRewardDataManager : DataBaseManager<HKLivenessRewardDataManager, table_liveness_reward>
{
	public HKLivenessRewardDataManager()
	{
	}

	public override void LoadTableData(string _tableName, string _typeFullName)
	{
		base.LoadTableData(_tableName, _typeFullName);
		for (int i = 0; i < base.rawDatas.Count; i++)
		{
			table_liveness_reward table_liveness_reward = base.rawDatas[i];
			if (!this.Datas.ContainsKey(table_liveness_reward.id))
			{
				this.GetRewardByData(table_liveness_reward);
				this.Datas.Add(table_liveness_reward.id, table_liveness_reward);
			}
		}
	}

	/// <summary>
	/// The reward string holds entries separated by '&amp;', each in the form itemId#num#occ. For
	/// example, "1001#5#0&amp;1002#2#1" adds two items. Entries without exactly three parts are
	/// skipped, and a non-numeric part makes Convert.ToInt32 throw. Rewards is cleared first, so
	/// calling this again on the same row does not duplicate items.
	/// </summary>
	public void GetRewardByData(table_liveness_reward data)
	{
		if (data != null)
		{
			data.Rewards.Clear();
			string reward = data.reward;
			string[] array = reward.Split(new char[]
			{
				'&'
			});
			if (array.Length > 0)
			{
				for (int i = 0; i < array.Length; i++)
				{
					string[] array2 = array[i].Split(new char[]
					{
						'#'
					});
					if (array2.Length == 3)
					{
						int itemId = System.Convert.ToInt32(array2[0]);
						int num = System.Convert.ToInt32(array2[1]);
						int occ = System.Convert.ToInt32(array2[2]);
						RewardItem item = new RewardItem(itemId, num)
						{
							occ = occ
						};
						data.Rewards.Add(item);
					}
				}
			}
		}
	}

	public List<table_liveness_reward> GetAllData()
	{
		return this.Datas.Values.ToList<table_liveness_reward>();
	}

	/// <summary>
	/// Copies all rows and scans every one without stopping early. The last row matching both type
	/// and level wins, in dictionary enumeration order. Returns null if nothing matches.
	/// </summary>
	public table_liveness_reward GetDataByActiveIDAndLevel(int id, int level)
	{
		List<table_liveness_reward> allData = this.GetAllData();
		table_liveness_reward result = null;
		if (allData.Count > 0)
		{
			foreach (table_liveness_reward table_liveness_reward in allData)
			{
				if (table_liveness_reward.type == id && table_liveness_reward.level == level)
				{
					result = table_liveness_reward;
				}
			}
		}
		return result;
	}

	public Dictionary<int, table_liveness_reward> Datas = new Dictionary<int, table_liveness_reward>();
}
