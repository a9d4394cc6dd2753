/*
 * Loads score model rows keyed by model_id and serves them as a fresh list, as one row by
 * model_id, or as a list ordered by type through a Sort key that GetAllDataFireFirst writes onto
 * the cached rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;

[DataManagerAttribute("activity_festival_score_model", null)]
public class ActivityFestivalScoreModelManager : DataBaseManager<ActivityFestivalScoreModelManager, table_activity_festival_score_model>
{
    public Dictionary<int, table_activity_festival_score_model> Datas = new Dictionary<int, table_activity_festival_score_model>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        for (int i = 0; i < rawDatas.Count; i++)
        {
            table_activity_festival_score_model data = rawDatas[i];
            if (!Datas.ContainsKey(data.model_id))
            {
                Datas.Add(data.model_id, data);
            }

        }
    }

    public List<table_activity_festival_score_model> GetAllData()
    {
        return Datas.Values.ToList();
    } 

    /// <summary>
    /// Sets Sort to model_id + 10000 for type 1 and model_id + 5000 for type 2, leaves other types
    /// with their current Sort (0 unless set before), then sorts ascending. Example: id 5 type 0,
    /// id 7 type 2 and id 3 type 1 get 0, 5007 and 10003, so they come out in that order.
    /// </summary>
    public List<table_activity_festival_score_model> GetAllDataFireFirst()
    {
        List<table_activity_festival_score_model> allData = GetAllData();
        if (allData.Count > 0)
        {
            foreach (var item in allData)
            {
                if (item.type==1)
                {
                    // Sort is stored on the shared row objects, so the value persists and is seen
                    // by every holder of those rows.
                    item.Sort = item.model_id + 10000;
                }
                else if (item.type==2)
                {
                    item.Sort = item.model_id + 5000;
                }
            }

            allData.Sort((table_activity_festival_score_model a, table_activity_festival_score_model b) =>
            {
                return a.Sort.CompareTo(b.Sort);
            });
        }

        return allData;
    }

    /// <summary>
    /// Returns the first row with this model_id, or null.
    /// </summary>
    public table_activity_festival_score_model GetDataByModelId(int id)
    {
        List<table_activity_festival_score_model> allData = GetAllData();
        table_activity_festival_score_model data = null;
        if (allData.Count > 0)
        {
            foreach (var item in allData)
            {
                if (item.model_id == id)
                {
                    data = item;
                    break;
                }
            }
        }

        return data;
    }
}
[System.Serializable]
public class table_activity_festival_score_model : HKDataModelInterface
{
    int sort = 0;
    public int model_id;
    public int socre_add;
    public int count_limit;
    public string icon;
    public string model_desc;
    public string model_desc_i18n;
    public string model_icon;
    public byte type;

    public int Sort
    {
        get { return sort; }
        set { sort = value; }
    }

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
