/*
 * Maps activity types to activity_time rows; a lookup returns the stored row for a type, or null
 * when no row is stored under it.
 */
using System.Collections.Generic;

[DataManager("activity_time")]
public class HKActivityTimeManager : DataBaseManager<HKActivityTimeManager, table_activity_time>
{
    public readonly Dictionary<int, table_activity_time> activityTimeData = new Dictionary<int, table_activity_time>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
    }

    /// <summary>
    /// Uses TryGetValue, so an unknown type gives null instead of throwing; callers must check for
    /// null.
    /// </summary>
    public table_activity_time GetActivityTimeByType(int _type)
    {
        table_activity_time activityTime;
        if(activityTimeData.TryGetValue(_type,out activityTime))
        {
            return activityTime;
        }
        return null;
    }
}
