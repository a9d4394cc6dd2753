/*
 * Stores the tianti_reward_rank rows by id. It serves two lookups: the rows not yet in a caller's
 * list, and the row whose inclusive rank band holds a given rank.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using XLua;





[DataManager("tianti_reward_rank", null)]
public class HKTianTiRewardRankManager : DataBaseManager<HKTianTiRewardRankManager, table_tianti_reward_rank>
{
	public readonly Dictionary<int, table_tianti_reward_rank> rewardData = new Dictionary<int, table_tianti_reward_rank>();


	public override void LoadTableData(string _tableName, string _typeFullName)
	{
		base.LoadTableData(_tableName, _typeFullName);
		for (int i = 0; i < rawDatas.Count; i++)
		{
			table_tianti_reward_rank tempModel = rawDatas[i];
			rewardData.Add(tempModel.id, tempModel);
			AnalysisData(tempModel);
		}
	}

	public void AnalysisData(table_tianti_reward_rank tempModel)
	{
	}

	public List<table_tianti_reward_rank> GetAllData()
	{
		return rewardData.Values.ToList();
	}

	public List<table_tianti_reward_rank> GetData(List<table_tianti_reward_rank> outData)
	{
		// A null list counts as "nothing excluded", so the result is every row.
		if (outData == null)
		{
			return GetAllData();
		}
		List<table_tianti_reward_rank> result = new List<table_tianti_reward_rank>();
		foreach (table_tianti_reward_rank item in rewardData.Values)
		{
			// IndexOf compares with Equals, which this row class does not override, so only the
			// same instances are excluded. For example, with 5 rows and 2 of them in outData, the
			// other 3 come back.
			if (outData.IndexOf(item) == -1)
			{
				result.Add(item);
			}
		}
		return result;
	}

	public table_tianti_reward_rank GetData(int _rank)
	{
		foreach (table_tianti_reward_rank item in rewardData.Values)
		{
			// Returns the first enumerated row whose inclusive band holds the rank, or null if
			// none does.
			if (_rank >= item.rank_min && _rank <= item.rank_max)
			{
				return item;
			}
		}
		return null;
	}
}
