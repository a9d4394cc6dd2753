using System.Collections.Generic;

/// <summary>
/// Indexes NPC rows by id.
/// </summary>
[DataManager("npc")]
public class HKNpcDataManager : DataBaseManager<HKNpcDataManager, table_npc>
{
    /// <summary>
    /// 军需商的NPC id. The table's id for it is not in the code, so it stays 0 (no NPC) until set.
    /// </summary>
    public static int JunXuShang;

    /// <summary>
    /// The NPC a menu button asks to be found (the world boss card sets it before the story event).
    /// </summary>
    public int findNpcIdForMenuBtn;

    private readonly Dictionary<int, table_npc> npcs = new Dictionary<int, table_npc>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        for (var i = 0; i < rawDatas.Count; i++)
        {
            var row = rawDatas[i];
            // Null rows are skipped. For a repeated id the first row is kept.
            if (row == null) continue;
            if (!npcs.ContainsKey(row.id))
                npcs.Add(row.id, row);
        }
    }

    /// <summary>
    /// The NPCs of the main city by id: the table holds the main city's NPCs (the plot NPCs of the
    /// instances are monsters).
    /// </summary>
    public Dictionary<int, table_npc> GetAllMainCityNpcs()
    {
        return npcs;
    }
}
