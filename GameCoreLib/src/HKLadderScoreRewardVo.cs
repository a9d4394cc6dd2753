/*
 * Pairs a score reward row with a claimed flag; it is claimable when unclaimed and BattleCount
 * reaches vs_count.
 */
using UnityEngine;

public class HKLadderScoreRewardVo
{
	public table_tianti_reward_count model;

	public bool geter;

	public bool CanGet()
	{
		if (geter)
		{
			return false;
		}
		if (HKSingletonMonoBehaviour<HKLadderDataManager>.GetInstance().BattleCount >= model.vs_count)
		{
			return true;
		}
		return false;
	}
}
