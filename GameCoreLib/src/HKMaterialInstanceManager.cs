/*
 * Groups material instance rows by activity_id and maps each instance_config_id back to its
 * activity. LoadTableData fills both maps in one pass after the base load. GetListByType and
 * GetDataById read the grouped lists, and their _type argument is the activity id.
 * GetActivityIdByConfigId reads the reverse map.
 */
using System;
using System.Collections.Generic;

[DataManagerAttribute("material_instance")]
public class HKMaterialInstanceManager : DataBaseManager<HKMaterialInstanceManager, table_material_instance>
{
    private readonly Dictionary<int, List<table_material_instance>> dic =
        new Dictionary<int, List<table_material_instance>>();

    /// <summary>
    /// Maps instance_config_id to activity_id, so config ids must be unique across the whole table.
    /// </summary>
    private readonly Dictionary<int, int> dicConfigIds = new Dictionary<int, int>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        for (var i = 0; i < rawDatas.Count; i++)
        {
            var tempModle = rawDatas[i];
            if (!dic.ContainsKey(tempModle.activity_id))
            {
                dic.Add(tempModle.activity_id, new List<table_material_instance>());
            }

            // Add throws if a config id repeats, even when the repeat is in a different activity.
            dicConfigIds.Add(tempModle.instance_config_id, tempModle.activity_id);
            dic[tempModle.activity_id].Add(tempModle);
        }
    }

    public List<table_material_instance> GetListByType(int _type)
    {
        if (dic.ContainsKey(_type))
        {
            return dic[_type];
        }

        return null;
    }

    public table_material_instance GetDataById(int _type, int _difficulty)
    {
        if (!dic.ContainsKey(_type))
        {
            return null;
        }

        // The linear scan returns the first row with the matching difficulty. If two rows in one
        // activity share a difficulty, the later row is never returned.
        var list = dic[_type];
        for (var i = 0; i < list.Count; i++)
        {
            var data = list[i];
            if (data.difficulty == _difficulty)
            {
                return data;
            }
        }

        return null;
    }

    public int GetActivityIdByConfigId(int _configId)
    {
        if (dicConfigIds.ContainsKey(_configId))
        {
            return dicConfigIds[_configId];
        }

        // Zero is also the not-found result, so an activity id of 0 can't be told apart from a
        // missing config id.
        return 0;
    }
}

[Serializable]
public class table_material_instance : HKDataModelInterface
{
    public int activity_id;
    public int difficulty;
    public string name_i18n;
    public int instance_config_id;
    public int moop_diamond;
    public string moop_item;
    public int need_level;
    public string drop_item;
    public string icon;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
