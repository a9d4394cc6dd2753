using System.Collections.Generic;

/// <summary>
/// 每日返利的红点
/// </summary>
public class HKDailyRebateRedManager
{
    /// <summary>
    /// 有可领取的每日奖励或宝箱时显示红点
    /// </summary>
    public static bool ShowDailyRebateRedTip()
    {
        HKDailyRebateDataManager data = HKSingletonMonoBehaviour<HKDailyRebateDataManager>.GetInstance();
        HKDayRebateManager table = DataBaseManager<HKDayRebateManager, table_day_rebate>.GetInstance();
        // An empty table gives no list (GetDataAll's null): no day to claim.
        foreach (table_day_rebate row in table.GetDataAll() ?? new List<table_day_rebate>())
        {
            if (data.GetReceiveType(row) == 2)
            {
                return true;
            }
        }
        foreach (table_day_rebate row in table.GetExtRewardsAll())
        {
            if (data.GetExtReceiveType(row) == 2)
            {
                return true;
            }
        }
        return false;
    }
}
