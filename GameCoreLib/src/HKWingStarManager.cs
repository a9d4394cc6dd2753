/*
 * Indexes wing_star rows by pos_index and passes each row to HKWingDataManager during the load, so
 * both hold the same rows once LoadTableData finishes.
 */
using System.Collections.Generic;

[DataManager("wing_star", (string) null)]
public class HKWingStarManager : DataBaseManager<HKWingStarManager, table_wing_star>
{
    public Dictionary<int, table_wing_star> wingStarData = new Dictionary<int, table_wing_star>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        for (int i = 0; i < this.rawDatas.Count; i++)
        {
            table_wing_star star = this.rawDatas[i];
            // Dictionary.Add throws on a repeated pos_index, which stops the load partway.
            this.wingStarData.Add(star.pos_index, star);
            HKSingletonMonoBehaviour<HKWingDataManager>.GetInstance().SetWingUpgradeGridCostChips(star);
        }
    }

    /// <summary>
    /// Returns null for a grid index that has no row.
    /// </summary>
    public table_wing_star GetWingStarByGrid(int _gridIndex)
    {
        table_wing_star star;
        if (this.wingStarData.TryGetValue(_gridIndex, out star))
        {
            return star;
        }
        return null;
    }
}
