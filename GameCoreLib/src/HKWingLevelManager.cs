using System.Collections.Generic;

/// <summary>
/// 翅膀等级表: the rows by wing id and level.
/// </summary>
[DataManager("wing_level", (string) null)]
public class HKWingLevelManager : DataBaseManager<HKWingLevelManager, table_wing_level>
{
    /// <summary>
    /// Keyed "wingId_level"; a duplicate key keeps the first row.
    /// </summary>
    public Dictionary<string, table_wing_level> wingLevelData = new Dictionary<string, table_wing_level>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        for (int i = 0; i < this.rawDatas.Count; i++)
        {
            table_wing_level row = this.rawDatas[i];
            string key = string.Format("{0}_{1}", row.wing_id, row.wing_level);
            if (!this.wingLevelData.ContainsKey(key))
            {
                this.wingLevelData.Add(key, row);
            }
        }
    }

    /// <summary>
    /// Null when the wing has no row at that level (e.g. beyond its top level).
    /// </summary>
    public table_wing_level GetWingLevelDataByKey(int _wingId, int _level)
    {
        table_wing_level row;
        this.wingLevelData.TryGetValue(string.Format("{0}_{1}", _wingId, _level), out row);
        return row;
    }
}
