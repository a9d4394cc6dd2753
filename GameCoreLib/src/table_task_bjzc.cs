/*
 * One task_bjzc table row, indexed by id and type in HKTaskbjzcDataManager; CompatibleLocalFiled
 * always returns false.
 */
using System;
using XLua;

[Hotfix]
[Serializable]
public class table_task_bjzc : HKDataModelInterface
{
	public  int id;
	public  int type;
	public  int target_num;
	public  string name_i18n;
	public  string des_i18n;
	public  string item_reward;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
