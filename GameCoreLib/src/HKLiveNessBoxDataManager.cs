/*
 * Keeps liveness box rows keyed by id and parses each row's box_reward once, at load. It picks the
 * boxes whose level range covers the hero's current level, and the boxes a given liveness value
 * has reached. GetShouldShowBoxData reads the hero's level from the HKSpriteManager singleton.
 * GetMaxLiveNessValue takes a list of boxes and returns its largest activity threshold.
 */
using System.Linq;
using System.Collections.Generic;

[DataManager("liveness_box", null)]
public class HKLiveNessBoxDataManager : DataBaseManager<HKLiveNessBoxDataManager, table_liveness_box>
{
	public HKLiveNessBoxDataManager()
	{
	}

	public override void LoadTableData(string _tableName, string _typeFullName)
	{
		base.LoadTableData(_tableName, _typeFullName);
		for (int i = 0; i < base.rawDatas.Count; i++)
		{
			table_liveness_box table_liveness_box = base.rawDatas[i];
			// Only the first row with a given id is parsed and stored; later rows with the same id
			// are skipped.
			if (!this.activeBoxModels.ContainsKey(table_liveness_box.id))
			{
				table_liveness_box.AnalysisData();
				this.activeBoxModels.Add(table_liveness_box.id, table_liveness_box);
			}
		}
	}

	public List<table_liveness_box> GetAllData()
	{
		return this.activeBoxModels.Values.ToList<table_liveness_box>();
	}

	public List<table_liveness_box> GetShouldShowBoxData()
	{
		List<table_liveness_box> list = new List<table_liveness_box>();
		// Without a hero there is no level to compare against, so the result is an empty list.
		if (null == global::HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero)
		{
			return list;
		}
		int level = global::HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.level;
		List<table_liveness_box> allData = this.GetAllData();
		// Types 1 through 4 all use the same inclusive level check, and a row of any other type is
		// never shown. For example, level 30 with level_min 20 and level_max 30 is shown.
		for (int i = 0; i < allData.Count; i++)
		{
			table_liveness_box t = allData[i];
			if (t.type == 1)
			{
				if (level >= t.level_min && level <= t.level_max)
				{
					list.Add(t);
				}
			}
			else if (t.type == 2)
			{
				if (level >= t.level_min && level <= t.level_max)
				{
					list.Add(t);
				}
			}
			else if (t.type == 3)
			{
				if (level >= t.level_min && level <= t.level_max)
				{
					list.Add(t);
				}
			}
			else if (t.type == 4 && level >= t.level_min && level <= t.level_max)
			{
				list.Add(t);
			}
		}
		return list;
	}

	public table_liveness_box GetLiveNessBoxModel(int _id)
	{
		table_liveness_box result = null;
		this.activeBoxModels.TryGetValue(_id, out result);
		return result;
	}

	/// <summary>
	/// Collects the id of every box whose activity is at or below the given value, whatever the
	/// box's type or level range.
	/// </summary>
	public List<int> GetCanGetRewardIdListById(int _currentLiveNessValue)
	{
		List<int> list = new List<int>();
		if (this.activeBoxModels == null)
		{
			return list;
		}
		foreach (table_liveness_box table_liveness_box in this.activeBoxModels.Values)
		{
			if (_currentLiveNessValue >= table_liveness_box.activity)
			{
				list.Add(table_liveness_box.id);
			}
		}
		return list;
	}

	public float GetMaxLiveNessValue(List<table_liveness_box> showData)
	{
		// An empty list yields 0. For example, activities 20, 60 and 100 give 100f.
		int num = 0;
		foreach (table_liveness_box table_liveness_box in showData)
		{
			if (num < table_liveness_box.activity)
			{
				num = table_liveness_box.activity;
			}
		}
		return (float)num;
	}

	public Dictionary<int, table_liveness_box> activeBoxModels = new Dictionary<int, table_liveness_box>();
}
