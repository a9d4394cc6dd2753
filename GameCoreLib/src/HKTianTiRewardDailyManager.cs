/*
 * Stores the tianti_reward_daily rows by id and maps a rank to the row whose inclusive rank_min to
 * rank_max band contains it.
 */
using System.Collections.Generic;
using System.Linq;
using XLua;




[DataManager("tianti_reward_daily", null)]
public class HKTianTiRewardDailyManager : DataBaseManager<HKTianTiRewardDailyManager, table_tianti_reward_daily>
{
	public readonly Dictionary<int, table_tianti_reward_daily> rewardData = new Dictionary<int, table_tianti_reward_daily>();


	public override void LoadTableData(string _tableName, string _typeFullName)
	{
		base.LoadTableData(_tableName, _typeFullName);
		for (int i = 0; i < rawDatas.Count; i++)
		{
			table_tianti_reward_daily tempModel = rawDatas[i];
			rewardData.Add(tempModel.id, tempModel);
			AnalysisData(tempModel);
		}
	}

	public void AnalysisData(table_tianti_reward_daily tempModel)
	{
	}

	public List<table_tianti_reward_daily> GetAllData()
	{
		return rewardData.Values.ToList();
	}

	public table_tianti_reward_daily GetData(int _rank)
	{
		foreach (table_tianti_reward_daily item in rewardData.Values)
		{
			// Both bounds are inclusive: with bands 1–3 and 4–10, rank 3 matches the first band
			// and rank 7 the second. If bands overlap, the winner is whichever row the dictionary
			// enumerates first.
			if (_rank >= item.rank_min && _rank <= item.rank_max)
			{
				return item;
			}
		}
		// A rank that no band covers, such as 0 or one past the last rank_max, gives null.
		return null;
	}
}
