/*
 * Loads growth fund rows into growthFundDic keyed by id and passes each row, in table order, to
 * HKGrowFundDataManager.LoadGrowFundTableDeal.
 */
using System.Collections.Generic;
using UnityEngine;


[DataManager("growth_fund", null)]
public class HKGrowthFundManager : DataBaseManager<HKGrowthFundManager, table_growth_fund>
{
    /// <summary>
    /// 成长基金表
    /// </summary>
    public readonly Dictionary<int, table_growth_fund> growthFundDic =
        new Dictionary<int, table_growth_fund>();
    
    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);

        for (int i=0;i<rawDatas.Count;i++)
        {
            var model = rawDatas[i];
            
            // Rows are not null-checked, and a repeated id makes Add throw before that row is
            // passed on.
            growthFundDic.Add(model.id, model);
            
            HKSingletonMonoBehaviour<HKGrowFundDataManager>.GetInstance().LoadGrowFundTableDeal(model);
        }
    }
}
