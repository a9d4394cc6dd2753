/*
 * Stores the time_limit_gift_package rows by id and, during loading, parses each row's rewards
 * string into HKWealRewardItemData entries added to its RewardsList.
 */
using System;
using System.Collections.Generic;
using XLua;




[DataManager("time_limit_gift_package", null)]
public class HKTimeLimitGiftPackageManager : DataBaseManager<HKTimeLimitGiftPackageManager, table_time_limit_gift_package>
{
	public readonly Dictionary<int, table_time_limit_gift_package> timeLimitGiftPackageData = new Dictionary<int, table_time_limit_gift_package>();


	public override void LoadTableData(string _tableName, string _typeFullName)
	{
		base.LoadTableData(_tableName, _typeFullName);
		for (int i = 0; i < rawDatas.Count; i++)
		{
			table_time_limit_gift_package data = rawDatas[i];
			timeLimitGiftPackageData.Add(data.id, data);
			// Parsing happens here, once per row, so RewardsList is filled only after
			// LoadTableData has run.
			SetRewardsList(data);
		}
	}

	private void SetRewardsList(table_time_limit_gift_package _data)
	{
		if (_data == null)
		{
			return;
		}
		if (string.IsNullOrEmpty(_data.rewards))
		{
			return;
		}
		// Entries are separated by '&' and each entry holds three integers separated by '#'. For
		// example, "1#1001#5&2#1002#10" adds two items, the first built from 1, 1001 and 5.
		string[] rewards = _data.rewards.Split('&');
		if (rewards.Length > 0)
		{
			for (int i = 0; i < rewards.Length; i++)
			{
				string[] parts = rewards[i].Split('#');
				// An entry that does not split into exactly three parts is skipped. A part that is
				// not an integer makes int.Parse throw, which ends the whole load.
				if (parts.Length == 3)
				{
					HKWealRewardItemData item = new HKWealRewardItemData(int.Parse(parts[0]), int.Parse(parts[1]), int.Parse(parts[2]));
					_data.RewardsList.Add(item);
				}
			}
		}
	}

	public table_time_limit_gift_package GetTimeLimitGiftPackageById(int _id)
	{
		table_time_limit_gift_package data;
		if (timeLimitGiftPackageData.TryGetValue(_id, out data))
		{
			return data;
		}
		return null;
	}
}
