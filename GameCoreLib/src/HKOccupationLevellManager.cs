using System.Collections.Generic;

/// <summary>
/// Indexes occupation level rows by occupation and level.
/// </summary>
[DataManager("occupation_level")]
public class HKOccupationLevellManager : DataBaseManager<HKOccupationLevellManager, table_occupation_level>
{
    private readonly Dictionary<int, Dictionary<int, table_occupation_level>> levels = new Dictionary<int, Dictionary<int, table_occupation_level>>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        for (var i = 0; i < rawDatas.Count; i++)
        {
            var row = rawDatas[i];
            // Null rows are skipped. For a repeated occupation and level the first row is kept.
            if (row == null) continue;
            if (!levels.TryGetValue(row.occupation, out var byLevel))
            {
                byLevel = new Dictionary<int, table_occupation_level>();
                levels.Add(row.occupation, byLevel);
            }
            if (!byLevel.ContainsKey(row.level))
                byLevel.Add(row.level, row);
        }
    }

    /// <summary>
    /// Returns null for an unknown occupation or level.
    /// </summary>
    public table_occupation_level GetOccupationLevelByLevel(int _occupation, int _level)
    {
        if (levels.TryGetValue(_occupation, out var byLevel) && byLevel.TryGetValue(_level, out var row))
            return row;
        return null;
    }
}
