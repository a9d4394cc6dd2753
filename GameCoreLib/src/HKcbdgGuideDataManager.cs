/*
 * Indexes the cbdg guide rows by id for lookup. GetDataById gives null for an unknown id.
 */
using System.Collections.Generic;

[DataManager("cbdg_guide_data")]
public class hkCbdgGuideDataManager : DataBaseManager<hkCbdgGuideDataManager, table_cbdg_guide_data>
{
    private readonly Dictionary<int, table_cbdg_guide_data> datas = new Dictionary<int, table_cbdg_guide_data>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        for (var i = 0; i < rawDatas.Count; i++)
        {
            var _rawData = rawDatas[i];
            // A repeated id makes Add throw ArgumentException, and a null row throws too, so ids
            // must be unique.
            datas.Add(_rawData.id, _rawData);
        }
    }

    public table_cbdg_guide_data GetDataById(int _id)
    {
        if (datas.TryGetValue(_id, out var value))
            return value;
        return null;
    }
}
