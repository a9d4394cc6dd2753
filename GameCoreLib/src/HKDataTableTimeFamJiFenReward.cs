/*
 * Keys each time_fam_jifen_reward row by its id once the base loader has read the table; the
 * getters only work after LoadTableData has run.
 */
using System.Collections.Generic;
using System.Linq;
using XLua;





[DataManager("time_fam_jifen_reward", null)]
public class HKDataTableTimeFamJiFenReward : DataBaseManager<HKDataTableTimeFamJiFenReward, table_time_fam_jifen_reward>
{
    private readonly Dictionary<int, table_time_fam_jifen_reward> datas = new Dictionary<int, table_time_fam_jifen_reward>();

	public override void LoadTableData(string _tableName, string _typeFullName)
	{
		base.LoadTableData(_tableName, _typeFullName);
		for (int i = 0; i < rawDatas.Count; i++)
		{
			table_time_fam_jifen_reward data = rawDatas[i];
			datas.Add(data.id, data);
		}
	}

	public List<table_time_fam_jifen_reward> GetAll()
	{
		if (datas.Count > 0)
		{
			return datas.Values.ToList();
		}
		return null;
	}

	public Dictionary<int, table_time_fam_jifen_reward> GetDictionaryAll()
	{
		// This is the live dictionary, so a caller that edits it also changes what GetById and
		// GetAll return.
		return datas;
	}

	public table_time_fam_jifen_reward GetById(int id)
	{
		if (datas.ContainsKey(id))
		{
			return datas[id];
		}
		// An unknown id gives null instead of throwing.
		return null;
	}
}
