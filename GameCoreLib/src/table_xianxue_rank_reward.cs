/*
 * Holds one rank reward row: an id, an inclusive min_rank–max_rank range, and a diamond amount.
 */
using System;

[Serializable]
public class table_xianxue_rank_reward : HKDataModelInterface
{
	public int id;
	public int min_rank;
	public int max_rank;
	public int diamond;

	public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
	{
		return false;
	}
}
