/*
 * One lottery activity row, indexed by id and grouped by round in HKLotteryActivityManager.
 * CompatibleLocalFiled returns false for every field.
 */
using System;

[Serializable]
public class table_lottery_activity : HKDataModelInterface
{
	public int round;
	public int id;
	public string item_id;
	public int lottery_index;
	public int weight;
	public int is_point;

	public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
	{
		return false;
	}
}
