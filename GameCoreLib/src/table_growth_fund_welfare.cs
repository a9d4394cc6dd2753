/*
 * Row model for one growth fund welfare entry, keyed by id in HKGrowthFundWelfareManager.
 */
using System;

[Serializable]
public class table_growth_fund_welfare
{
    public int id;
    public int buy_role_count;
    public string reward_items;
}
