/*
 * Loads item source rows into an id-keyed map, parsing each row's guanqia stage list as it goes,
 * and looks rows up by id.
 */
using System.Collections.Generic;


[DataManager("access_way")]
public class HKAccessWayDataManager : DataBaseManager<HKAccessWayDataManager, table_access_way>
{
    private Dictionary<int, table_access_way> accessWayModelDatas = new Dictionary<int, table_access_way>();
    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);

        for (int i = 0; i < rawDatas.Count; i++)
        {
            var sd = rawDatas[i];
            // The guanqia string is parsed into the row's stage id list before the row is stored.
            sd.GetInstanceIdList();
            // Add throws on a repeated id, so two rows that share an id stop the load.
            accessWayModelDatas.Add(sd.id, sd);
        }
    }

    public table_access_way GetItemFromInfo(int id)
    {
        if (accessWayModelDatas.ContainsKey(id))
        {
            return accessWayModelDatas[id];
        }
        else
        {
            // An unknown id returns null, so callers must check the result.
            return null;
        }
    }
}
