/*
 * Pairs a rank reward row with a claimed flag; it is claimable when unclaimed and maxRank is at
 * most rank_max.
 */
using UnityEngine;

public class HKLadderRankingRewardVo
{
	public table_tianti_reward_rank model;

	public bool geter;

	public bool CanGet()
	{
		if (geter)
		{
			return false;
		}
		if (HKSingletonMonoBehaviour<HKLadderDataManager>.GetInstance().maxRank <= model.rank_max)
		{
			return true;
		}
		return false;
	}
}
