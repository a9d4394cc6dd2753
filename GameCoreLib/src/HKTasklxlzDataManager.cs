/*
 * Indexes task_lxlz rows by task_id and groups them by task_type after the base loader fills
 * rawDatas. GetDatasByType then narrows one task_type group to the rows with a matching
 * task_lx_type.
 */
using System.Collections.Generic;
using XLua;

[Hotfix]
[DataManager("task_lxlz")]
public class HKTasklxlzDataManager : DataBaseManager<HKTasklxlzDataManager, table_task_lxlz>
{
	private readonly Dictionary<int, List<table_task_lxlz>> datas = new Dictionary<int, List<table_task_lxlz>>();
	private readonly Dictionary<int, table_task_lxlz> dataIds = new Dictionary<int, table_task_lxlz>();

	public override void LoadTableData(string _tableName, string _typeFullName)
	{
		base.LoadTableData(_tableName, _typeFullName);

		for (int i = 0; i < this.rawDatas.Count; i++) 
		{
			table_task_lxlz data = this.rawDatas[i] as table_task_lxlz;
			// A repeated task_id keeps the first row loaded, but the row still goes into its
			// task_type group.
			if(!dataIds.ContainsKey(data.task_id)) 
			{
				this.dataIds.Add(data.task_id, data);
			}

			if(!datas.ContainsKey(data.task_type))
			{
				this.datas.Add(data.task_type, new List<table_task_lxlz>());
			}
			this.datas[data.task_type].Add(data);
		}
	}
	public table_task_lxlz GetDataById(int _id)
	{
		if (this.dataIds.ContainsKey(_id))
		{
			return this.dataIds[_id];
		}

		return null;
	}

	/// <summary>
	/// Mind the argument order: _lxType filters on task_lx_type, while _type selects the task_type
	/// group. The result is a new list, empty rather than null when nothing matches, so changing it
	/// leaves the index untouched.
	/// </summary>
	public List<table_task_lxlz> GetDatasByType(int _lxType, int _type)
	{
		List<table_task_lxlz> _result = new List<table_task_lxlz>();
		if (this.datas.ContainsKey(_type))
		{
			List<table_task_lxlz> _temp = this.datas[_type];
			for (int i = 0,_len = _temp.Count; i < _len; i++) 
			{
				table_task_lxlz _tsk_lz = _temp[i];
				if(_tsk_lz.task_lx_type == _lxType)
				{
					_result.Add(_tsk_lz);
				}
			}
		}

		return _result;
	}
}
