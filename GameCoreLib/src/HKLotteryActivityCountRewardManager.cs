/*
 * Indexes lottery count-reward rows by id and also groups them by round, keeping table order. Both
 * dictionaries are public and readonly. getDatasByRound hands out the stored round lists
 * themselves, not copies.
 */
using System.Collections.Generic;

[DataManager("lottery_activity_count_reward", null)]
public class HKLotteryActivityCountRewardManager : DataBaseManager<HKLotteryActivityCountRewardManager, table_lottery_activity_count_reward>
{
	public HKLotteryActivityCountRewardManager()
	{
	}

	public override void LoadTableData(string _tableName, string _typeFullName)
	{
		base.LoadTableData(_tableName, _typeFullName);
		for (int i = 0; i < base.rawDatas.Count; i++)
		{
			table_lottery_activity_count_reward table_lottery_activity_count_reward = base.rawDatas[i];
			// Dictionary.Add throws ArgumentException on a repeated id, which stops the load, so
			// ids must be unique in this table.
			this.allData.Add(table_lottery_activity_count_reward.id, table_lottery_activity_count_reward);
			if (!this.dicDayAll.ContainsKey(table_lottery_activity_count_reward.round))
			{
				this.dicDayAll.Add(table_lottery_activity_count_reward.round, new List<table_lottery_activity_count_reward>());
			}
			this.dicDayAll[table_lottery_activity_count_reward.round].Add(table_lottery_activity_count_reward);
		}
	}

	public override void LoadCompleteEvent()
	{
		base.LoadCompleteEvent();
	}

	public table_lottery_activity_count_reward GetDataById(int _id)
	{
		table_lottery_activity_count_reward result = null;
		// TryGetValue leaves result null for an unknown id.
		this.allData.TryGetValue(_id, out result);
		return result;
	}

	/// <summary>
	/// Returns the stored list itself, so a caller that changes it changes the manager's data. A
	/// round with no rows returns null.
	/// </summary>
	public List<table_lottery_activity_count_reward> getDatasByRound(int _round)
	{
		if (this.dicDayAll.ContainsKey(_round))
		{
			return this.dicDayAll[_round];
		}
		return null;
	}

	public readonly Dictionary<int, table_lottery_activity_count_reward> allData = new Dictionary<int, table_lottery_activity_count_reward>();

	public readonly Dictionary<int, List<table_lottery_activity_count_reward>> dicDayAll = new Dictionary<int, List<table_lottery_activity_count_reward>>();
}
