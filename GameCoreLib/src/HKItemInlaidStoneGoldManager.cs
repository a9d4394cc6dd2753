/*
 * Reads the stone-grade records from a json asset's RECORDS array into a dictionary keyed by
 * stone_grade and serves lookups by grade. LoadAllData must run before GetDataById, and it returns
 * early without calling the callback when the asset can't be loaded.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class HKItemInlaidStoneGoldManager : HKSingletonMonoBehaviour<HKItemInlaidStoneGoldManager>
{
	private const string File_Name = "item_inlaid_stone_gold.json";

	private readonly Dictionary<int, HKItemInlaidStoneGoldDataBase> dataModels = new Dictionary<int, HKItemInlaidStoneGoldDataBase>();

	public void LoadAllData(Action _onLoad)
	{
		if (string.IsNullOrEmpty(File_Name))
		{
			HKDebug.Log("强化等级数据路径为NULL", "g");
			return;
		}
		// The as cast makes a non-TextAsset result fall into the same failure branch as a missing
		// one.
		TextAsset tAsset = HKResLoad.GetInstance().Load(File_Name, false, AssetBundleType.json, null, false) as TextAsset;
		if (null == tAsset)
		{
			HKDebug.Error("Resources下读取文本数据失败");
			return;
		}

		string content = tAsset.text;
		LitJson.JsonData jd = LitJson.JsonMapper.ToObject(content);
		LitJson.JsonData RECORDS_PT = jd["RECORDS"];
		for (int i = 0; i < RECORDS_PT.Count; i++)
		{
			LitJson.JsonData item = RECORDS_PT[i];
			if (item == null)
				continue;
			HKItemInlaidStoneGoldDataBase vo = new HKItemInlaidStoneGoldDataBase();
			vo.stone_grade = (int)item["stone_grade"];
			vo.hole1 = (int)item["hole1"];
			vo.hole2 = (int)item["hole2"];
			vo.hole3 = (int)item["hole3"];
			vo.hole4 = (int)item["hole4"];
			vo.hole5 = (int)item["hole5"];
			vo.hole6 = (int)item["hole6"];
			// Dictionary.Add throws on a repeated stone_grade, which stops the loop before the
			// callback; a second LoadAllData call throws on its first record.
			dataModels.Add(vo.stone_grade, vo);

		}

		if (_onLoad != null)
		{
			_onLoad();
		}
	}

	public HKItemInlaidStoneGoldDataBase GetDataById(int _itemGrade)
	{
		HKItemInlaidStoneGoldDataBase temp;

		// An unknown grade is logged and returns null.
		if (!dataModels.TryGetValue(_itemGrade, out temp))
			HKDebug.Log("[HK:<r>]找不到id为=" + _itemGrade +"的物品强化等级数据", "g");

		return temp;
	}
}
