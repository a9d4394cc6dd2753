/*
 * Loads resource-recovery rows into a public dictionary keyed by id. GetResourceRecoverModelById
 * returns the row for an id, or null when the id is absent.
 */
using System.Collections.Generic;

[DataManager("resource_recover")]
public class HKResourceRecoverManager : DataBaseManager<HKResourceRecoverManager, table_resource_recover>
{
    public readonly Dictionary<int, table_resource_recover> resourceRecoverData =
        new Dictionary<int, table_resource_recover>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        for (int i = 0; i < rawDatas.Count; i++)
        {
            var data = rawDatas[i];
            // Add throws on a repeated id, so each id may appear only once. The dictionary is not
            // cleared before filling.
            resourceRecoverData.Add(data.id, data);
        }
    }

    public table_resource_recover GetResourceRecoverModelById(int _id)
    {
        if (resourceRecoverData.TryGetValue(_id, out table_resource_recover recoverModel))
        {
            return recoverModel;
        }

        return null;
    }
}
