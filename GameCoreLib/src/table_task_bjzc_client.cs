/*
 * One task_bjzc_client table row, looked up by type through HKTaskBjzcClientDataManager;
 * CompatibleLocalFiled always returns false.
 */
using System;
using XLua;

[Hotfix]
[Serializable]
public class table_task_bjzc_client : HKDataModelInterface
{
	public  int id;
	public  int type;
	public  string name_i18n;
	public  string des_i18n;
	public  string item_reward;
	public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
	{
		return false;
	}
}
