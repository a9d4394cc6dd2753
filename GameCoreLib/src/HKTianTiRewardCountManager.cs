/*
 * Keys the tianti_reward_count rows by vs_count, so each fight count maps to at most one row;
 * GetData then returns the row for a given count.
 */
using System.Collections.Generic;
using System.Linq;
using XLua;



[DataManager("tianti_reward_count", null)]
public class HKTianTiRewardCountManager : DataBaseManager<HKTianTiRewardCountManager, table_tianti_reward_count>
{
	public readonly Dictionary<int, table_tianti_reward_count> rewardData = new Dictionary<int, table_tianti_reward_count>();


	public override void LoadTableData(string _tableName, string _typeFullName)
	{
		base.LoadTableData(_tableName, _typeFullName);
		for (int i = 0; i < rawDatas.Count; i++)
		{
			table_tianti_reward_count tempModel = rawDatas[i];
			// A repeated vs_count makes Add throw, so each count must be unique in the table.
			rewardData.Add(tempModel.vs_count, tempModel);
			AnalysisData(tempModel);
		}
	}

	public void AnalysisData(table_tianti_reward_count tempModel)
	{
	}

	public List<table_tianti_reward_count> GetAllData()
	{
		// Unlike the time_fam managers, this gives an empty list, not null, when the table is
		// empty.
		return rewardData.Values.ToList();
	}

	public table_tianti_reward_count GetData(int _fight_count)
	{
		// The dictionary is keyed by vs_count, so at most one row can match; for example, 5
		// returns the row loaded with vs_count 5, and an unknown count returns null.
		foreach (table_tianti_reward_count item in rewardData.Values)
		{
			if (item.vs_count == _fight_count)
			{
				return item;
			}
		}
		return null;
	}
}
