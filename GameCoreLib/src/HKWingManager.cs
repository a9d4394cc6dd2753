using System.Collections.Generic;

/// <summary>
/// 翅膀表: its rows are handed to HKWingDataManager, which keeps one wing per row (as
/// HKWingStarManager hands it the star rows).
/// </summary>
[DataManager("wing", (string) null)]
public class HKWingManager : DataBaseManager<HKWingManager, table_wing>
{
    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        HKSingletonMonoBehaviour<HKWingDataManager>.GetInstance().SetWingTableDatas(new List<table_wing>(this.rawDatas));
    }
}
