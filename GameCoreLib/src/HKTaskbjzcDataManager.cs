/*
 * Indexes task_bjzc rows two ways after the base loader fills rawDatas: one row per id, and a list
 * of rows per type in load order. Both getters return null for an unknown key.
 */
using System.Collections.Generic;
using XLua;

[Hotfix]
[DataManager("task_bjzc")]
public class HKTaskbjzcDataManager : DataBaseManager<HKTaskbjzcDataManager, table_task_bjzc>
{
	private readonly Dictionary<int, List<table_task_bjzc>> datas = new Dictionary<int, List<table_task_bjzc>>();
	private readonly Dictionary<int, table_task_bjzc> dataIds = new Dictionary<int, table_task_bjzc>();

	public override void LoadTableData(string _tableName, string _typeFullName)
	{
		base.LoadTableData(_tableName, _typeFullName);

		for (int i = 0; i < this.rawDatas.Count; i++) 
		{
			table_task_bjzc data = this.rawDatas[i] as table_task_bjzc;
			// A repeated id keeps the first row loaded, while the per-type list below still
			// receives every row, repeats included.
			if(!dataIds.ContainsKey(data.id)) 
			{
				this.dataIds.Add(data.id, data);
			}
			if(!datas.ContainsKey(data.type))
			{
				this.datas.Add(data.type, new List<table_task_bjzc>());
			}
			this.datas[data.type].Add(data);
		}
	}
	public table_task_bjzc GetDataById(int _id)
	{
		if (this.dataIds.ContainsKey(_id))
		{
			return this.dataIds[_id];
		}

		return null;
	}

	public List<table_task_bjzc> GetDatasByType(int _type)
	{
		if (this.datas.ContainsKey(_type))
		{
			return this.datas[_type];
		}

		return null;
	}
}
