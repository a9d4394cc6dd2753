/*
 * Indexes the mount avatar table by id after the base loader fills rawDatas. Offers a lookup by id
 * and a list of all rows. A repeated id makes Dictionary.Add throw during loading.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

[DataManager("zuoqi_avatar")]
public class HKZuoqiAvatarDataManager : DataBaseManager<HKZuoqiAvatarDataManager, table_zuoqi_avatar>
{
	private readonly Dictionary<int, table_zuoqi_avatar> datas = new Dictionary<int, table_zuoqi_avatar>();

	public override void LoadTableData(string _tableName, string _typeFullName)
	{
		base.LoadTableData(_tableName, _typeFullName);

		for (var i = 0; i < rawDatas.Count; ++i)
		{
			var item = rawDatas[i];
			datas.Add(item.id, item);
		}
	}

	/// <summary>
	/// 获取所有坐骑
	/// </summary>
	/// <returns></returns>
	public List<table_zuoqi_avatar> GetZuoqiAvatarAll()
	{
		// Returns null rather than an empty list when no rows were loaded, so callers must check
		// for null. Each call builds a new list.
		if (datas.Count > 0)
		{
			return datas.Values.ToList();
		}
		return null;
	}

	/// <summary>
	/// 根据ID 获取数据
	/// </summary>
	/// <param name="id"></param>
	/// <returns></returns>
	public table_zuoqi_avatar GetZuoqiAvatarById(int id)
	{
		if (datas.ContainsKey(id))
		{
			return datas[id];
		}
		return null;
	}
}
