using System.Collections.Generic;

/// <summary>
/// The activity table (activity): activities by id and by the module they belong to.
/// </summary>
[DataManager("activity", null)]
public class HKTableActivityDataManager : DataBaseManager<HKTableActivityDataManager, table_activity>
{
    private Dictionary<int, table_activity> activities = new Dictionary<int, table_activity>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        activities.Clear();
        for (int i = 0; i < rawDatas.Count; i++)
        {
            if (null != rawDatas[i] && !activities.ContainsKey(rawDatas[i].id))
            {
                activities.Add(rawDatas[i].id, rawDatas[i]);
                // The bath activity's time shown in its window is taken from its row.
                HKSingletonMonoBehaviour<HKActivityTimeDataManager>.GetInstance().SetActivityTimeString(rawDatas[i]);
            }
        }
    }

    /// <summary>
    /// The activity with this id; null when there is none.
    /// </summary>
    public table_activity GetActivityById(int _id)
    {
        table_activity activity;
        activities.TryGetValue(_id, out activity);
        return activity;
    }

    /// <summary>
    /// The (first) activity of this module; null when there is none.
    /// </summary>
    public table_activity GetActivityByModelId(int _moduleId)
    {
        for (int i = 0; i < rawDatas.Count; i++)
        {
            if (null != rawDatas[i] && rawDatas[i].activity_model_id == _moduleId)
            {
                return rawDatas[i];
            }
        }
        return null;
    }

    /// <summary>
    /// When the module's activity is open (its time text); empty when it has none.
    /// </summary>
    public string GetOpenTime(int _moduleId)
    {
        table_activity activity = GetActivityByModelId(_moduleId);
        return null != activity ? activity.time_des : string.Empty;
    }

    /// <summary>
    /// The activity of this type (the time-limited kind) that belongs to this tanlan id;
    /// null when there is none.
    /// </summary>
    public table_activity GetADataByTypeTimeLimitAndTanLanID(int _type, int _tanlanId)
    {
        for (int i = 0; i < rawDatas.Count; i++)
        {
            if (null != rawDatas[i] && rawDatas[i].type == _type && rawDatas[i].tanlan_id == _tanlanId)
            {
                return rawDatas[i];
            }
        }
        return null;
    }
}
