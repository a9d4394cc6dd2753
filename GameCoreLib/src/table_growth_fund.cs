/*
 * Row model for one growth fund entry, keyed by id in HKGrowthFundManager.
 */
using System;

[Serializable]
public class table_growth_fund
{
    public int id;
    public int level;
    public int reward_diamond;
    public int reward_diamond_add;
}
