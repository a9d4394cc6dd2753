/*
 * Loads the seven-day aim rows into a dictionary keyed by id. Each row is also handed to
 * HKSevenDayTargetDataManager.LoadSevenDayAimDataDeal as it loads.
 */
using System.Collections.Generic;
using UnityEngine;
using XLua;

[Hotfix]
[DataManager("sevenday_aim")]
public class HKSevendayAimManager : DataBaseManager<HKSevendayAimManager, table_sevenday_aim>
{
    public readonly Dictionary<int, table_sevenday_aim> sevendayAimData = new Dictionary<int, table_sevenday_aim>();

    #region 实现

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);

        for (int i = 0; i < rawDatas.Count; i++)
        {
            var row = rawDatas[i];
            // Dictionary.Add throws an ArgumentException on a duplicate id. The other managers
            // here skip duplicates instead.
            this.sevendayAimData.Add(row.id, row);
            HKSingletonMonoBehaviour<HKSevenDayTargetDataManager>.GetInstance().LoadSevenDayAimDataDeal(row);
        }
    }
    #endregion
}
