/*
 * Loads tomorrow_receive rows and indexes them by id for GetReceiveDataById, which returns null
 * for an unknown id.
 */
using System.Collections.Generic;

[DataManager("tomorrow_receive", null)]
public class HKTomorrowReceiveManager : DataBaseManager<HKTomorrowReceiveManager, table_tomorrow_receive>
{
    public readonly Dictionary<int, table_tomorrow_receive> tomorrowReceiveData = new Dictionary<int, table_tomorrow_receive>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        for (int i = 0; i < rawDatas.Count; i++)
        {
            table_tomorrow_receive rawData = rawDatas[i];
            // Add throws ArgumentException if two rows share an id, or if the load runs twice on
            // the same instance, since the dictionary is never cleared.
            tomorrowReceiveData.Add(rawData.id, rawData);
        }
    }

    public table_tomorrow_receive GetReceiveDataById(int _id)
    {
        table_tomorrow_receive tempValue = null;
        if (tomorrowReceiveData.TryGetValue(_id, out tempValue))
        {
            return tempValue;
        }
        return null;
    }

}
