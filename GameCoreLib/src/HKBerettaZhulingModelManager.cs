/*
 * Loads beretta_zhuling_model rows into a dictionary keyed by "id_level" and parses each row's
 * property string. It records in HKZhulingDataManager's StageFirstIdDic the id of the first row
 * seen for each step. Which row wins a duplicate key, and which id a step gets, depend on table
 * order.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[DataManager("beretta_zhuling_model")]
public class HKBerettaZhulingModelManager : DataBaseManager<HKBerettaZhulingModelManager, table_beretta_zhuling_model>
{

    /// <summary>
    /// 贝雷塔注灵数据
    /// </summary>
    public readonly Dictionary<string, table_beretta_zhuling_model> berettaZhulingData = new Dictionary<string, table_beretta_zhuling_model>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        for (int i = 0; i < rawDatas.Count; i++)
        {
            table_beretta_zhuling_model tempData = rawDatas[i];
            // Id 3 at level 5 gives the key "3_5"; GetZhulingModelByKey callers must build keys
            // the same way.
            string beretta_zhuling_key = string.Format("{0}_{1}", tempData.id, tempData.level);
            // For a repeated key only the first row is stored, but later rows with that key are
            // still parsed and still count toward StageFirstIdDic.
            if (!berettaZhulingData.ContainsKey(beretta_zhuling_key))
            {
                berettaZhulingData.Add(beretta_zhuling_key, tempData);
            }
            ParsePropertyData(tempData);

            // Only the first row of each step in table order sets that step's id, and later rows
            // of the same step leave it unchanged.
            if (!HKSingletonMonoBehaviour<HKZhulingDataManager>.GetInstance().StageFirstIdDic.ContainsKey(tempData.step))
            {
                HKSingletonMonoBehaviour<HKZhulingDataManager>.GetInstance().StageFirstIdDic.Add(tempData.step, tempData.id);
            }
        }
    }

    /// <summary>
    /// 解析属性数据
    /// </summary>
    /// <param name="_data"></param>
    private void ParsePropertyData(table_beretta_zhuling_model _data)
    {
        //属性字段解析
        var propertyData = _data.propertys;
        if(!string.IsNullOrEmpty(propertyData))
        {
            // Entries are joined by '&', each "propertyId#value"; "5#100" gives {5:100}. Malformed
            // entries are skipped, but non-numbers or repeated property ids throw.
            var propertyArray = propertyData.Split('&');
            if(propertyArray.Length >0)
            {
                for (int i = 0; i < propertyArray.Length; i++)
                {
                    var propertyItem = propertyArray[i];
                    if(!string.IsNullOrEmpty(propertyItem))
                    {
                        var item = propertyItem.Split('#');
                        if(item.Length == 2)
                        {
                            _data.PropertyDict.Add(int.Parse(item[0]), int.Parse(item[1]));
                        }
                    }
                }
            }
        }
    }



    public override void LoadCompleteEvent()
    {
        base.LoadCompleteEvent();
    }

    /// <summary>
    /// 根据Key获取贝雷塔注灵模型数据
    /// </summary>
    /// <param name="_key"></param>
    /// <returns></returns>
    public table_beretta_zhuling_model GetZhulingModelByKey(string _key)
    {
        // Returns null when no row has the key.
        if (berettaZhulingData.ContainsKey(_key))
        {
            return berettaZhulingData[_key];
        }
        return null;
    }
}
