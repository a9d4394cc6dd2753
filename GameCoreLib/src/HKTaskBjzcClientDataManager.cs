/*
 * Indexes the task_bjzc_client table rows by their type column after the base loader fills
 * rawDatas, so GetDatasByType returns the row for a type, or null when there is none.
 */
using System.Collections.Generic;
using XLua;

[Hotfix]
[DataManager("task_bjzc_client")]
public class HKTaskBjzcClientDataManager : DataBaseManager<HKTaskBjzcClientDataManager, table_task_bjzc_client>
{
	private readonly Dictionary<int, table_task_bjzc_client> datas = new Dictionary<int, table_task_bjzc_client>();

	public override void LoadTableData(string _tableName, string _typeFullName)
	{
		base.LoadTableData(_tableName, _typeFullName);

		for (int i = 0; i < this.rawDatas.Count; i++) 
		{
			table_task_bjzc_client data = this.rawDatas[i] as table_task_bjzc_client;
			  // When several rows share a type, the last one loaded replaces the earlier ones.
			  if (!datas.ContainsKey(data.type))
			  {
                    this.datas.Add(data.type, data);
			  }
              else
              {
                    this.datas[data.type] = data;
			  }
		}
	}
	public table_task_bjzc_client GetDatasByType(int _type)
	{
		if (this.datas.ContainsKey(_type))
		{
			return this.datas[_type];
		}

		return null;
	}
}
