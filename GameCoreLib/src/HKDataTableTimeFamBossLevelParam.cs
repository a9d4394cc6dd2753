/*
 * Indexes the time_fam_boss_level_param rows by boss_id so callers can fetch one row or all of
 * them. LoadTableData must run before any getter, because only it fills the dictionary from
 * rawDatas once the base class has loaded them.
 */
using System.Collections.Generic;
using System.Linq;
using XLua;





[DataManager("time_fam_boss_level_param", null)]
public class HKDataTableTimeFamBossLevelParam : DataBaseManager<HKDataTableTimeFamBossLevelParam, table_time_fam_boss_level_param>
{
    private string tableName = "time_fam_boss_level_param";

    private string localPath = "DataBaseTables/time_fam_boss_level_param";

    private readonly Dictionary<int, table_time_fam_boss_level_param> datas = new Dictionary<int, table_time_fam_boss_level_param>();

	public override void LoadTableData(string _tableName, string _typeFullName)
	{
		base.LoadTableData(_tableName, _typeFullName);
		for (int i = 0; i < rawDatas.Count; i++)
		{
			table_time_fam_boss_level_param data = rawDatas[i];
			// The key is boss_id, not an id column, so a repeated boss_id makes Add throw and
			// stops the load.
			datas.Add(data.boss_id, data);
		}
	}

	public List<table_time_fam_boss_level_param> GetAll()
	{
		if (datas.Count > 0)
		{
			return datas.Values.ToList();
		}
		// With no rows loaded, this returns null rather than an empty list.
		return null;
	}

	public Dictionary<int, table_time_fam_boss_level_param> GetDictionaryAll()
	{
		return datas;
	}

	public table_time_fam_boss_level_param GetById(int id)
	{
		if (datas.ContainsKey(id))
		{
			return datas[id];
		}
		return null;
	}
}
