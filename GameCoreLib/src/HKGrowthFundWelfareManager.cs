/*
 * Loads growth fund welfare rows into growthFundWelfareDic keyed by id and passes each row, in
 * table order, to HKGrowFundDataManager.LoadGrowFundWealTableDeal.
 */
using System.Collections.Generic;
using UnityEngine;

[DataManager("growth_fund_welfare", null)]
public class HKGrowthFundWelfareManager : DataBaseManager<HKGrowthFundWelfareManager, table_growth_fund_welfare>
{
    /// <summary>
    /// 成长基金表
    /// </summary>
    public readonly Dictionary<int, table_growth_fund_welfare> growthFundWelfareDic =
        new Dictionary<int, table_growth_fund_welfare>();
    
    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);

        for (int i=0;i<rawDatas.Count;i++)
        {
            var model = rawDatas[i];
            
            // Rows are not null-checked, and a repeated id makes Add throw before that row is
            // passed on.
            growthFundWelfareDic.Add(model.id, model);
            
            HKSingletonMonoBehaviour<HKGrowFundDataManager>.GetInstance().LoadGrowFundWealTableDeal(model);
        }
    }
}
