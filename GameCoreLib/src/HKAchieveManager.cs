/*
 * Keeps achievement rows keyed by id for lookup. When LoadCompleteEvent runs, each stored row is
 * passed to the achievement data manager so it can add up point totals per type.
 */
using System.Collections.Generic;
using UnityEngine;

[DataManager("achieve")]
public class HKAchieveManager : DataBaseManager<HKAchieveManager, table_achieve>
{
    public readonly Dictionary<int, table_achieve> achieveData = new Dictionary<int, table_achieve>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);

        for (int i = 0; i < rawDatas.Count; i++)
        {
            var sd = rawDatas[i];
            // Add throws on a repeated id, so duplicate ids stop the load.
            achieveData.Add(sd.id, sd);
        }
    }

    public override void LoadCompleteEvent()
    {
        base.LoadCompleteEvent();
        // Walks every stored row and passes each non-null one to AddUpAchieveTypeAllPointData.
        // This happens here rather than row by row in LoadTableData.
        foreach (var pair in achieveData)
        {
            var amagicData = pair.Value;
            if (amagicData != null)
            {
                HKSingletonMonoBehaviour<HKAchieveDataManager>.GetInstance().AddUpAchieveTypeAllPointData(amagicData);
            }
        }
    }

    public table_achieve GetAchieveDataById(int _id)
    {
        table_achieve result;
        if (achieveData.TryGetValue(_id, out result))
        {
            return result;
        }
        // A missing id returns null rather than throwing.
        return null;
    }
}
