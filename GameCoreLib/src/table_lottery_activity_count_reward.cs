/*
 * One lottery count-reward row, indexed by id and grouped by round in
 * HKLotteryActivityCountRewardManager.
 */
using System;

[Serializable]
public class table_lottery_activity_count_reward : HKDataModelInterface
{
	public int round;
	public int id;
	public int lottery_count;
	public string item_ids;

	public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
	{
		return false;
	}
}
