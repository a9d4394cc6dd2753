/*
 * Loads guide function rows keyed by id and answers three queries. One is by id. One is by level,
 * limited to rows whose day_num is at most the day count from HkMoreStrongManager. One is by
 * super_type, sorted by order.
 */
using System;
using System.Collections.Generic;

[DataManager("guide_function", null)]
public class HKGuideFunctionDataManager : DataBaseManager<HKGuideFunctionDataManager, table_guide_function>
{
    public Dictionary<int, table_guide_function> guideFunctionModels = new Dictionary<int, table_guide_function>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        for (int i = 0; i < this.rawDatas.Count; i++)
        {
            table_guide_function functionModel = this.rawDatas[i];
            // For a duplicate id, the first row is kept.
            if (!this.guideFunctionModels.ContainsKey(functionModel.id))
            {
                this.guideFunctionModels.Add(functionModel.id, functionModel);
            }
        }
    }

    /// <summary>
    /// Returns null on a miss, because TryGetValue leaves the out value at its default.
    /// </summary>
    public table_guide_function GetFunctionModelById(int _id)
    {
        table_guide_function functionModel = null;

        if (this.guideFunctionModels.TryGetValue(_id, out functionModel))
        {
        }
        return functionModel;
    }

    public List<table_guide_function> GetGuideFunctionModeListByLevel(int _level)
    {
        List<table_guide_function> retModeList = new List<table_guide_function>();

        foreach (table_guide_function item in this.guideFunctionModels.Values)
        {
            // A row with day_num 3 appears only once DayNum reaches 3. Results follow dictionary
            // enumeration order and are not sorted.
            if (item.level == _level&& item.day_num<= HKSingletonMonoBehaviour<HkMoreStrongManager>.GetInstance().DayNum)
            {
                retModeList.Add(item);
            }
        }

        return retModeList;
    }

    public List<table_guide_function> GetChildFunctionModeListByType(int _type)
    {
        List<table_guide_function> retModeList = new List<table_guide_function>();

        foreach (table_guide_function item in this.guideFunctionModels.Values)
        {
            if (item.super_type == _type)
            {
                retModeList.Add(item);
            }
        }

        // List.Sort is unstable, so rows with equal order can come out in either relative order.
        retModeList.Sort((s1, s2) => s1.order.CompareTo(s2.order));

        return retModeList;
    }
}
