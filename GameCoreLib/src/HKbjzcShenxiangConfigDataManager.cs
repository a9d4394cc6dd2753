/*
 * Copies bjzc_shenxiang_config rows into a list in table order and finds rows by id or by shrine
 * type with linear scans.
 */
using System.Collections.Generic;
using System.Linq;
using CatLib;

[DataManager("bjzc_shenxiang_config")]
public class HKbjzcShenxiangConfigDataManager : DataBaseManager<HKbjzcShenxiangConfigDataManager, table_bjzc_shenxiang_config>
{
	readonly List<table_bjzc_shenxiang_config> datas = new List<table_bjzc_shenxiang_config>();

	public override void LoadTableData (string _tableName, string _typeFullName)
	{
		base.LoadTableData (_tableName, _typeFullName);

		for (int i = 0; i < rawDatas.Count; i++) {
			var data = rawDatas [i];
			datas.Add (data);
		}
	}
		
	public table_bjzc_shenxiang_config GetDataById (int _id)
	{
		// First throws InvalidOperationException when no row has the id, unlike GetDataByType,
		// which returns null.
		return datas.Where (l => l.id == _id).First ();
	}

	/// <summary>
	/// Returns the internal list itself, not a copy.
	/// </summary>
	public List<table_bjzc_shenxiang_config> GetDataAll ()
	{
		return datas;
	}
    //根据类型返回神像配置
    public table_bjzc_shenxiang_config GetDataByType (HKKuafuzhanDefine.ShenxiangType _type)
	{
		// Compares each row's int type with the enum value cast to int. The first match in table
		// order is returned, or null if nothing matches.
		for (int i = 0; i < datas.Count; i++) {
            var _data = datas[i];
			if (_data.type == (int)_type) {
				return _data;
			}
		}
		return null;
	}
}
