/*
 * Loads activity_sgmy rows into a dictionary keyed by id, held in a field that cannot be
 * reassigned, and looks one up by id, returning null when absent.
 */
using System;
using System.Collections.Generic;

[DataManagerAttribute("activity_sgmy", null)]
public class HKActivitySgmyManager : DataBaseManager<HKActivitySgmyManager, table_activity_sgmy>
{
    public readonly Dictionary<int, table_activity_sgmy> activitySgmyData = new Dictionary<int, table_activity_sgmy>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        for (int i = 0; i < rawDatas.Count; i++)
        {
            table_activity_sgmy data = rawDatas[i];
            // Dictionary.Add throws ArgumentException if two rows share an id, so ids in this
            // table must be unique.
            activitySgmyData.Add(data.id, data);
        }
    }

    public table_activity_sgmy GetActivitySgmyDataById(int _id)
    {
        table_activity_sgmy value;
        // TryGetValue avoids the KeyNotFoundException the indexer would throw for an unknown id.
        if (activitySgmyData.TryGetValue(_id, out value))
        {
            return value;
        }
        return null;
    }
}

[System.Serializable]
public class table_activity_sgmy
{
    public int id;
    public int time_region;
    public int next_region;
    public int reward_interval;
    public float baoji;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
