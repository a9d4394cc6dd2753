/*
 * Indexes lottery activity rows by id and groups them by round, the same way as the count-reward
 * manager, and passes each row to AnalysisData after grouping it. GetAllData returns a fresh copy,
 * while getDatasByRound returns the stored list.
 */
using System.Linq;
using System.Collections.Generic;

[DataManager("lottery_activity", null)]
public class HKLotteryActivityManager : DataBaseManager<HKLotteryActivityManager, table_lottery_activity>
{
	public HKLotteryActivityManager()
	{
	}

	public override void LoadTableData(string _tableName, string _typeFullName)
	{
		base.LoadTableData(_tableName, _typeFullName);
		for (int i = 0; i < base.rawDatas.Count; i++)
		{
			table_lottery_activity table_lottery_activity = base.rawDatas[i];
			// A repeated id makes Dictionary.Add throw and stops the load, so ids must be unique.
			this.allData.Add(table_lottery_activity.id, table_lottery_activity);
			if (!this.dicDayAll.ContainsKey(table_lottery_activity.round))
			{
				this.dicDayAll.Add(table_lottery_activity.round, new List<table_lottery_activity>());
			}
			this.dicDayAll[table_lottery_activity.round].Add(table_lottery_activity);
			this.AnalysisData(table_lottery_activity);
		}
	}

	public void AnalysisData(table_lottery_activity tempModel)
	{
	}

	public override void LoadCompleteEvent()
	{
		base.LoadCompleteEvent();
	}

	public table_lottery_activity GetDataById(int _id)
	{
		table_lottery_activity result = null;
		this.allData.TryGetValue(_id, out result);
		return result;
	}

	/// <summary>
	/// Builds a new list on each call, in dictionary enumeration order.
	/// </summary>
	public List<table_lottery_activity> GetAllData()
	{
		return this.allData.Values.ToList<table_lottery_activity>();
	}

	/// <summary>
	/// Returns the stored list, not a copy, or null for a round with no rows.
	/// </summary>
	public List<table_lottery_activity> getDatasByRound(int _round)
	{
		if (this.dicDayAll.ContainsKey(_round))
		{
			return this.dicDayAll[_round];
		}
		return null;
	}

	public readonly Dictionary<int, table_lottery_activity> allData = new Dictionary<int, table_lottery_activity>();

	public readonly Dictionary<int, List<table_lottery_activity>> dicDayAll = new Dictionary<int, List<table_lottery_activity>>();
}
