/*
 * Groups boss rank reward rows by liexi_boss_config_id once the base loader has filled rawDatas.
 * It then answers lookups within one group: the filtered rows, the rank-below-1 row that carries
 * rewards, a row by exact rank, and the highest rank. Every lookup goes through
 * GetDatasByConfigId, so its filter applies to all of them. An id with no group gives null, or 0
 * for the max rank. LoadTableData must run before any lookup, because datas starts empty.
 */
using System.Collections.Generic;

[DataManager("liexi_boss_rank_reward", null)]
public class HKLiexiBossRankRewardDataManager : DataBaseManager<HKLiexiBossRankRewardDataManager, table_liexi_boss_rank_reward>
{
	public HKLiexiBossRankRewardDataManager()
	{
	}

	public override void LoadTableData(string _tableName, string _typeFullName)
	{
		base.LoadTableData(_tableName, _typeFullName);
		// Rows keep their table order inside each group, so the lookups below return the first
		// match in that order.
		for (int i = 0; i < base.rawDatas.Count; i++)
		{
			table_liexi_boss_rank_reward table_liexi_boss_rank_reward = base.rawDatas[i];
			if (!this.datas.ContainsKey(table_liexi_boss_rank_reward.liexi_boss_config_id))
			{
				this.datas.Add(table_liexi_boss_rank_reward.liexi_boss_config_id, new List<table_liexi_boss_rank_reward>());
			}
			this.datas[table_liexi_boss_rank_reward.liexi_boss_config_id].Add(table_liexi_boss_rank_reward);
		}
	}

	/// <summary>
	/// Builds a new list on each call. It keeps rows with rank 1 or more, and rows with rank below
	/// 1 only if rewards is non-empty. For example, ranks 1, 2 and 0 with reward "" return only the
	/// rank 1 and 2 rows. An unknown id returns null, while a known id whose rows all fail the
	/// filter returns an empty list.
	/// </summary>
	public List<table_liexi_boss_rank_reward> GetDatasByConfigId(int _liexiBossConfigId)
	{
		List<table_liexi_boss_rank_reward> list = new List<table_liexi_boss_rank_reward>();
		if (this.datas.ContainsKey(_liexiBossConfigId))
		{
			for (int i = 0; i < this.datas[_liexiBossConfigId].Count; i++)
			{
				table_liexi_boss_rank_reward table_liexi_boss_rank_reward = this.datas[_liexiBossConfigId][i];
				if (table_liexi_boss_rank_reward.rank >= 1 || (table_liexi_boss_rank_reward.rank < 1 && !string.IsNullOrEmpty(table_liexi_boss_rank_reward.rewards)))
				{
					list.Add(table_liexi_boss_rank_reward);
				}
			}
			return list;
		}
		return null;
	}

	public table_liexi_boss_rank_reward GetCanYuRewardByRank(int _liexiBossConfigId)
	{
		List<table_liexi_boss_rank_reward> datasByConfigId = this.GetDatasByConfigId(_liexiBossConfigId);
		if (datasByConfigId == null)
		{
			return null;
		}
		for (int i = 0; i < datasByConfigId.Count; i++)
		{
			table_liexi_boss_rank_reward table_liexi_boss_rank_reward = datasByConfigId[i];
			// Only rank-below-1 rows with rewards can reach this loop, so this returns the first
			// such row in table order, or null.
			if (table_liexi_boss_rank_reward.rank < 1 && !string.IsNullOrEmpty(table_liexi_boss_rank_reward.rewards))
			{
				return table_liexi_boss_rank_reward;
			}
		}
		return null;
	}

	/// <summary>
	/// Rank-0 rows with empty rewards were filtered out, so GetDataByRank(id, 0) cannot return
	/// them.
	/// </summary>
	public table_liexi_boss_rank_reward GetDataByRank(int _liexiBossConfigId, int _rank)
	{
		List<table_liexi_boss_rank_reward> datasByConfigId = this.GetDatasByConfigId(_liexiBossConfigId);
		if (datasByConfigId == null)
		{
			return null;
		}
		for (int i = 0; i < datasByConfigId.Count; i++)
		{
			table_liexi_boss_rank_reward table_liexi_boss_rank_reward = datasByConfigId[i];
			if (table_liexi_boss_rank_reward.rank == _rank)
			{
				return table_liexi_boss_rank_reward;
			}
		}
		return null;
	}

	public int GetMaxRankById(int _liexiBossConfigId)
	{
		List<table_liexi_boss_rank_reward> datasByConfigId = this.GetDatasByConfigId(_liexiBossConfigId);
		if (datasByConfigId == null)
		{
			return 0;
		}
		// The maximum starts at 0, so a group holding only rank-below-1 rows yields 0, the same as
		// an unknown id. For example, ranks 3, 1 and 0 give 3.
		int num = 0;
		for (int i = 0; i < datasByConfigId.Count; i++)
		{
			table_liexi_boss_rank_reward table_liexi_boss_rank_reward = datasByConfigId[i];
			if (table_liexi_boss_rank_reward.rank > num)
			{
				num = table_liexi_boss_rank_reward.rank;
			}
		}
		return num;
	}

	private readonly Dictionary<int, List<table_liexi_boss_rank_reward>> datas = new Dictionary<int, List<table_liexi_boss_rank_reward>>();
}
