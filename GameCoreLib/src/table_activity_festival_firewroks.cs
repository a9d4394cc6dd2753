/*
 * Loads the activity_festival_firewroks rows from the base manager's rawDatas into a dictionary
 * keyed by activity_festival_id, then serves them either as a fresh list or as one row looked up
 * by id.
 */
using System;
using System.Collections.Generic;
using System.Linq;

[DataManagerAttribute("activity_festival_firewroks", null)]
public class ActivityFestivalFirewroksManager : DataBaseManager<ActivityFestivalFirewroksManager, table_activity_festival_firewroks>
{
    public Dictionary<int, table_activity_festival_firewroks> Datas = new Dictionary<int, table_activity_festival_firewroks>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        for (int i = 0; i < rawDatas.Count; i++)
        {
            table_activity_festival_firewroks data = rawDatas[i];
            // When two rows share an activity_festival_id, the first one read is kept and later
            // ones are dropped.
            if (!Datas.ContainsKey(data.activity_festival_id))
            {
                Datas.Add(data.activity_festival_id, data);
            }

        }
    }

    /// <summary>
    /// ToList builds a new list on each call, so callers may reorder it without touching Datas,
    /// though the row objects inside are the same ones.
    /// </summary>
    public List<table_activity_festival_firewroks> GetAllData()
    {
        return Datas.Values.ToList();
    }

    /// <summary>
    /// Scans the value list in order and returns the first row whose activity_festival_id matches,
    /// or null when none does or Datas is empty.
    /// </summary>
    public table_activity_festival_firewroks GetDataById(int id)
    {
        List<table_activity_festival_firewroks> allData = GetAllData();
        table_activity_festival_firewroks data = null;
        if (allData.Count>0)
        {
            foreach (var item in allData)
            {
                if (item.activity_festival_id == id)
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
public class table_activity_festival_firewroks : HKDataModelInterface
{
    public int activity_festival_id;
    public string name;
    public string name_i18n;
    public int item_model_id;
    public int item_price;
    public string icon;
    public string icon_world;

    /// <summary>
    /// Reports false for every field name and value.
    /// </summary>
    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
