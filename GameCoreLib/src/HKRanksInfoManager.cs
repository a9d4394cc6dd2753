/*
 * Loads ranks_info rows into a dictionary keyed by rank_type. It answers two lookups by scanning
 * every value: the description text for a rank type, and the rank type linked to a module open id.
 * A miss returns string.Empty or -1.
 */
using System;
using System.Collections.Generic;


// ranks_info 表

[DataManager("ranks_info")]
public class HKRanksInfoManager : DataBaseManager<HKRanksInfoManager, table_ranks_info>
{
	public readonly Dictionary<int, table_ranks_info> ranksInfoData = new Dictionary<int, table_ranks_info>();
	
	public HKRanksInfoManager() { }

	public override void LoadTableData(string _tableName, string _typeFullName)
	{
		base.LoadTableData(_tableName, _typeFullName);
		for (int i = 0; i < rawDatas.Count; i++)
		{
			var model = rawDatas[i];
			// Add throws ArgumentException if two rows share a rank_type, which stops the load.
			ranksInfoData.Add(model.rank_type, model);
		}
	}

	/// <summary>
	/// Compares the enum's integer value with rank_type and returns the matching rank_desc_18n.
	/// </summary>
	public string GetRankDesByType(HKRankingListDefine.Type _type)
	{
		foreach (var item in ranksInfoData)
		{
			if (item.Value != null && item.Value.rank_type == (int)_type)
				return item.Value.rank_desc_18n;
		}

		return string.Empty;
	}

	/// <summary>
	/// Returns the first row in enumeration order whose model_open_id matches. If several rows
	/// share that id, which rank_type comes back depends on that order.
	/// </summary>
	public int GetRankTypeByModelId(int _modelId)
	{
		foreach (var item in ranksInfoData)
		{
			if (item.Value != null && item.Value.model_open_id == _modelId)
				return item.Value.rank_type;
		}

		return -1;
	}
}

[Serializable]
public class table_ranks_info
{
	/// id类型 理论上id，主键，这里用rank_type自己做是为了表关联不会冲突
	public int rank_type;
	/// 排行榜名字
	public string rank_name;
	/// rank_name 国际化
	public string rank_name_i18n;
	/// 模块对应的open_id
	public int model_open_id;
	/// 图片icon 目前为islandmap  来自ui_element
	public string icon;
	/// 显示次序
	public int show_order;
	/// 描述备用
	public string rank_desc;
	/// 描述 国际化
	public string rank_desc_18n;
	/// 显示类型 1 有入榜排名奖励 2.有上榜奖励
	public int show_type;

	public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
	{
		return false;
	}
}
