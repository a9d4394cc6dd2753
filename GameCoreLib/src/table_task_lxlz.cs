/*
 * One task_lxlz table row, indexed by task_id and grouped by task_type, then filtered by
 * task_lx_type in HKTasklxlzDataManager.
 */
using System;
using XLua;

[Hotfix]
[Serializable]
public class table_task_lxlz : HKDataModelInterface
{
	public  int task_id;
	public  int task_lx_type;
	public  int task_type;
	public  string task_desc_i18n;
	public  int target_value;
	public  string task_rewards;
	public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
	{
		return false;
	}
}
