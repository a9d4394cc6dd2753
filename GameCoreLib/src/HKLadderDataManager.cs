/*
 * Holds ladder state for the ladder screens and fight scene: counters, ranks, free fights, fighter
 * data and two reward lists built from table data. InstallRankingRewardList and
 * InstalScoreRewardList rebuild their lists from every table row and mark the rows whose ids are
 * in the given claimed list. Each entry's CanGet then reads maxRank or BattleCount back from this
 * singleton. Before a list is installed, its tip check falls back to the scoreReward or
 * rankingReward flag.
 */
using System.Collections.Generic;
using System.Linq;

public class HKLadderDataManager : HKSingletonMonoBehaviour<HKLadderDataManager>
{
	public int BattleCount;

	public int myRank;

	public int maxRank;

	#region 竞技场界面新数据

	public int page = 3;
	public int freeFightCount;
	public bool allowBattle;
	public int countDown;
	public float countDown_tick;
	public List<HKLadderBattleLogVo> myLog = new List<HKLadderBattleLogVo>();
	public bool scoreReward;
	public bool rankingReward;
	public HKSpriteData myData;
	public HKSpriteData rivalData;

	/// <summary>
	/// Clamps a negative stored count to 0, so callers never see a value below zero.
	/// </summary>
	public int FreeFightCount
	{
		get
		{
			if (freeFightCount < 0)
			{
				return 0;
			}
			return freeFightCount;
		}
	}

	/// <summary>
	/// Returns on the first condition that holds, in this order: free fights left, item 3811 held,
	/// a claimable ranking reward, then a claimable score reward.
	/// </summary>
	public bool CheckTip()
	{
		if (freeFightCount > 0)
		{
			return true;
		}
		if (HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetCountByItemModelId(3811) > 0)
		{
			return true;
		}
		if (CheckRankingRewardTip())
		{
			return true;
		}
		if (CheckScoreRewardTip())
		{
			return true;
		}
		return false;
	}

	#endregion

	#region 留给跨入进来的人的，用于存储的变量

	public table_turned_level turned_mode;
	public HKMercenBaseData mercenData;
	public HKLadderBattleLogVo topOneData;

	#endregion

	public List<int> GetMercenIds()
	{
		List<int> list = new List<int>();
		return list;
	}

	#region 天梯排名奖励

	public List<HKLadderRankingRewardVo> rankingRewardList;

	/// <summary>
	/// ids lists the reward ids already claimed; a null ids throws on Contains. The result is
	/// sorted by rank_min descending, so rows with rank_min 1, 11 and 51 end up ordered 51, 11, 1.
	/// </summary>
	public void InstallRankingRewardList(List<int> ids)
	{
		if (rankingRewardList == null)
		{
			rankingRewardList = new List<HKLadderRankingRewardVo>();
		}
		rankingRewardList.Clear();
		List<table_tianti_reward_rank> allData = DataBaseManager<HKTianTiRewardRankManager, table_tianti_reward_rank>.GetInstance().GetAllData();
		for (int i = 0; i < allData.Count; i++)
		{
			HKLadderRankingRewardVo hkladderRankingRewardVo = new HKLadderRankingRewardVo();
			hkladderRankingRewardVo.model = allData[i];
			hkladderRankingRewardVo.geter = ids.Contains(hkladderRankingRewardVo.model.id);
			rankingRewardList.Add(hkladderRankingRewardVo);
		}
		rankingRewardList = (from l in rankingRewardList
		orderby l.model.rank_min descending
		select l).ToList<HKLadderRankingRewardVo>();
	}

	/// <summary>
	/// Linear search that returns null when no id matches; it needs InstallRankingRewardList to
	/// have run first, because rankingRewardList starts null.
	/// </summary>
	public HKLadderRankingRewardVo GetRankingRewardDataById(int _id)
	{
		for (int i = 0; i < rankingRewardList.Count; i++)
		{
			if (rankingRewardList[i].model.id == _id)
			{
				return rankingRewardList[i];
			}
		}
		return null;
	}

	/// <summary>
	/// Until the list is installed, the rankingReward flag stands in for scanning the entries.
	/// </summary>
	public bool CheckRankingRewardTip()
	{
		if (rankingRewardList == null)
		{
			return rankingReward;
		}
		for (int i = 0; i < rankingRewardList.Count; i++)
		{
			if (rankingRewardList[i].CanGet())
			{
				return true;
			}
		}
		return false;
	}

	#endregion

	#region 天梯积分奖励

	public List<HKLadderScoreRewardVo> scoreRewardList;

	/// <summary>
	/// Unlike the ranking list, this one keeps the table's row order.
	/// </summary>
	public void InstalScoreRewardList(List<int> ids)
	{
		if (scoreRewardList == null)
		{
			scoreRewardList = new List<HKLadderScoreRewardVo>();
		}
		scoreRewardList.Clear();
		List<table_tianti_reward_count> allData = DataBaseManager<HKTianTiRewardCountManager, table_tianti_reward_count>.GetInstance().GetAllData();
		for (int i = 0; i < allData.Count; i++)
		{
			HKLadderScoreRewardVo hkladderScoreRewardVo = new HKLadderScoreRewardVo();
			hkladderScoreRewardVo.geter = ids.Contains(allData[i].id);
			hkladderScoreRewardVo.model = allData[i];
			scoreRewardList.Add(hkladderScoreRewardVo);
		}
	}

	public HKLadderScoreRewardVo GetScoreRewardDataById(int _id)
	{
		for (int i = 0; i < scoreRewardList.Count; i++)
		{
			if (scoreRewardList[i].model.id == _id)
			{
				return scoreRewardList[i];
			}
		}
		return null;
	}

	public bool CheckScoreRewardTip()
	{
		if (scoreRewardList == null)
		{
			return scoreReward;
		}
		for (int i = 0; i < scoreRewardList.Count; i++)
		{
			if (scoreRewardList[i].CanGet())
			{
				return true;
			}
		}
		return false;
	}

	#endregion

	/// <summary>
	/// Resets only the flags and counters; both reward lists, myLog, freeFightCount and the fighter
	/// data keep their values.
	/// </summary>
	public void ClearData()
	{
		scoreReward = false;
		rankingReward = false;
		allowBattle = false;
		countDown = 0;
		BattleCount = 0;
		myRank = 0;
		maxRank = 0;
	}
}
