/*
 * One liveness reward row. Rewards starts empty and is filled from reward by
 * HKLivenessRewardDataManager.GetRewardByData when the row loads.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class table_liveness_reward : HKDataModelInterface
{
	public int id;
	public int type;
	public int level;
	public string reward;

	public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
	{
		return false;
	}

	public List<RewardItem> Rewards
	{
		get
		{
			return this.rewards;
		}
		set
		{
			this.rewards = value;
		}
	}

	private List<RewardItem> rewards = new List<RewardItem>();
}
