/*
 * Loads beretta_model rows, stores them by id and passes each row to the HKFaguanDataManager
 * singleton. It then parses each row's property string into its PropertyDict and sets its
 * cumulative exp within its step. The two private fields carry a running total from one row to the
 * next, so the result depends on table order, and rows of the same step must be contiguous.
 */
using System;
using System.Collections.Generic;

[DataManager("beretta_model")]
public class HKBerettaModelManager : DataBaseManager<HKBerettaModelManager,table_beretta_model>
{
    /// <summary>
    /// 贝雷塔皮肤数据
    /// </summary>
    public readonly Dictionary<int, table_beretta_model> berettaData = new Dictionary<int, table_beretta_model>();

    /// <summary>
    /// Step of the previous row during loading; -1 means no row has been handled yet, so the first
    /// row starts from a total of 0.
    /// </summary>
    private int currStageId = -1;

    /// <summary>
    /// Sum of exp over the rows of currStageId loaded so far, which becomes the next row's
    /// LeijiExp.
    /// </summary>
    private int currStageLeijiExp = 0;

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        for (int i = 0; i < rawDatas.Count; i++)
        {
            table_beretta_model tempData = rawDatas[i];
            // A repeated id makes Add throw here, before the singleton call and parsing for that
            // row.
            berettaData.Add(tempData.id, tempData);
            // Runs before ParseTableData, so the singleton sees this row with PropertyDict still
            // empty and LeijiExp still at its default 0.
            HKSingletonMonoBehaviour<HKFaguanDataManager>.GetInstance().LoadCurrLevelDataPerStage(tempData);
            ParseTableData(tempData);
        }
    }

    /// <summary>
    /// 解析贝雷塔皮肤数据
    /// </summary>
    /// <param name="_data"></param>
    private void ParseTableData(table_beretta_model _data)
    {
        if (_data == null)
            return;

        ParsePropertyData(_data);
        DealLeijiaExpData(_data);
    }

    /// <summary>
    /// 解析属性字段
    /// </summary>
    /// <param name="_data"></param>
    private void ParsePropertyData(table_beretta_model _data)
    {
        //属性字段解析
        var propertyData = _data.propertys;
        if (!string.IsNullOrEmpty(propertyData))
        {
            // The expected format is entries joined by '&', each "propertyId#value"; "1#50&2#30"
            // gives {1:50, 2:30}. Entries without exactly two parts are skipped, a non-number
            // makes int.Parse throw, and a repeated property id makes Add throw.
            var propertyArray = propertyData.Split('&');
            if (propertyArray.Length > 0)
            {
                for (int i = 0; i < propertyArray.Length; i++)
                {
                    var propertyItem = propertyArray[i];
                    if (!string.IsNullOrEmpty(propertyItem))
                    {
                        var item = propertyItem.Split('#');
                        if (item.Length == 2)
                        {
                            _data.PropertyDict.Add(int.Parse(item[0]), int.Parse(item[1]));
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// 处理总的累积经验
    /// </summary>
    /// <param name="_data"></param>
    private void DealLeijiaExpData(table_beretta_model _data)
    {
        // Resets the total whenever the step changes. For steps 1,1,2 with exp 10,20,5, LeijiExp
        // becomes 0,10,0. If a step appears again after a different one, its total starts over
        // from 0.
        if (_data.step != currStageId)
        {
            currStageId = _data.step;
            currStageLeijiExp = 0;
        }
        _data.LeijiExp = currStageLeijiExp;
        currStageLeijiExp += _data.exp;
    }

    /// <summary>
    /// 根据ID获取贝雷塔皮肤模型数据
    /// </summary>
    /// <param name="_id"></param>
    /// <returns></returns>
    public table_beretta_model GetBerettaDataById(int _id)
    {
        // Returns null for an unknown id.
        if (berettaData.ContainsKey(_id))
        {
            return berettaData[_id];
        }
        return null;
    }

}
