/*
 * Indexes the time_fam_jifen rows by id after the base loader fills rawDatas, then serves
 * single-row and whole-table lookups from that dictionary.
 */
using System.Collections.Generic;
using System.Linq;
using XLua;





[DataManager("time_fam_jifen", null)]
public class HKDataTableTimeFamJiFen : DataBaseManager<HKDataTableTimeFamJiFen, table_time_fam_jifen>
{
    private string tableName = "time_fam_jifen";

    private string localPath = "DataBaseTables/time_fam_jifen";

    private readonly Dictionary<int, table_time_fam_jifen> datas = new Dictionary<int, table_time_fam_jifen>();

	public override void LoadTableData(string _tableName, string _typeFullName)
	{
		base.LoadTableData(_tableName, _typeFullName);
		for (int i = 0; i < rawDatas.Count; i++)
		{
			table_time_fam_jifen data = rawDatas[i];
			// Two rows with the same id make Add throw an ArgumentException and end the load.
			datas.Add(data.id, data);
		}
	}

	public List<table_time_fam_jifen> GetAll()
	{
		if (datas.Count > 0)
		{
			return datas.Values.ToList();
		}
		// An empty table gives null here, not an empty list, so callers must check for null.
		return null;
	}

	public Dictionary<int, table_time_fam_jifen> GetDictionaryAll()
	{
		return datas;
	}

	public table_time_fam_jifen GetById(int id)
	{
		if (datas.ContainsKey(id))
		{
			return datas[id];
		}
		return null;
	}
}
