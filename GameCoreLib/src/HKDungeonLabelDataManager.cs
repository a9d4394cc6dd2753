/*
 * Indexes dungeon_label rows by label_id after the base loader runs, and returns a row by id or
 * null.
 */
using System.Collections.Generic;

// ReSharper disable once CheckNamespace
[DataManager("dungeon_label")]
public class HKDungeonLabelDataManager : DataBaseManager<HKDungeonLabelDataManager, table_dungeon_label>
{
    /// <summary>
    /// Public, so callers may read or change it directly. Add throws on a repeated label_id.
    /// </summary>
    public readonly Dictionary<int, table_dungeon_label> DungeonLabelDic = new Dictionary<int, table_dungeon_label>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        for (int i = 0; i < this.rawDatas.Count; i++)
        {
            table_dungeon_label dunLevel = this.rawDatas[i];
            this.DungeonLabelDic.Add(dunLevel.label_id, dunLevel);
        }
    }

    public table_dungeon_label GetDunongeLabelItemById(int _id)
    {
        table_dungeon_label dc = null;
        // The body is empty because TryGetValue already assigns dc: the found row, or null when
        // the id is absent.
        if (this.DungeonLabelDic.TryGetValue(_id, out dc))
        {
        }

        return dc;
    }
}
