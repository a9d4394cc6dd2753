/*
 * Indexes liveness rows by id, keeping only the first row for each id. It offers a lookup by id
 * and that row's done_count. An unknown id gives null from the lookup and 0 from
 * GetActiveDoneCount.
 */
using System.Collections.Generic;

[DataManager("liveness", null)]
public class HKLiveNessDataManager : DataBaseManager<HKLiveNessDataManager, table_liveness>
{
	public HKLiveNessDataManager()
	{
	}

	public override void LoadTableData(string _tableName, string _typeFullName)
	{
		base.LoadTableData(_tableName, _typeFullName);
		for (int i = 0; i < base.rawDatas.Count; i++)
		{
			table_liveness table_liveness = base.rawDatas[i];
			// A later row whose id is already present is ignored.
			if (!this.activeModels.ContainsKey(table_liveness.id))
			{
				this.activeModels.Add(table_liveness.id, table_liveness);
			}
		}
	}

	public int GetActiveDoneCount(int _liveNessId)
	{
		table_liveness liveNessModelById = this.GetLiveNessModelById(_liveNessId);
		if (liveNessModelById == null)
		{
			return 0;
		}
		return liveNessModelById.done_count;
	}

	public table_liveness GetLiveNessModelById(int _liveNessId)
	{
		table_liveness result;
		if (this.activeModels == null)
		{
			result = null;
		}
		else
		{
			this.activeModels.TryGetValue(_liveNessId, out result);
		}
		return result;
	}

	public Dictionary<int, table_liveness> activeModels = new Dictionary<int, table_liveness>();
}
