/*
 * Copies bjzc_boss_reward rows into a list in table order and finds rows by a linear scan on their
 * type field.
 */
using System.Collections.Generic;
using CatLib;
using UnityEngine;

[DataManager("bjzc_boss_reward")]
public class HKbjzcBossRewardDataManager : DataBaseManager<HKbjzcBossRewardDataManager, table_bjzc_boss_reward>
{
	readonly List<table_bjzc_boss_reward> datas = new List<table_bjzc_boss_reward>();

	public override void LoadTableData (string _tableName, string _typeFullName)
	{
		base.LoadTableData (_tableName, _typeFullName);

		for (int i = 0; i < rawDatas.Count; i++) {
			var data = rawDatas [i];
			datas.Add (data);
		}
	}

	/// <summary>
	/// Matches the row's type field, not an id. The first matching row in table order wins, and
	/// null is returned if none matches.
	/// </summary>
	public table_bjzc_boss_reward GetDataById (int _id)
	{
		for (int i = 0; i < datas.Count; i++) {
			if (datas [i].type == _id) {
				return datas [i];
			}
		}
		return null;
	}

	/// <summary>
	/// Returns the internal list itself, so a caller's changes also affect later lookups.
	/// </summary>
	public List<table_bjzc_boss_reward> GetDataAll ()
	{
		return datas;
	}
}
