/*
 * Keeps the daily-rebate progress and answers, for one table row, whether its daily reward or its
 * box is claimed (1), claimable (2) or not reached (0). Both getters share one check, each against
 * its own claimed list.
 */
using System.Collections.Generic;

/// <summary>
/// 每日返利:已累计的天数和已领取的每日奖励、宝箱
/// </summary>
public class HKDailyRebateDataManager : HKSingletonMonoBehaviour<HKDailyRebateDataManager>
{
    /// <summary>
    /// 已累计(可领取到)的天数
    /// </summary>
    public int currReceiveDay;
    /// <summary>
    /// 为true时不自动打开每日返利窗口；窗口打开后置为false
    /// </summary>
    public bool noOpenWin = true;
    /// <summary>
    /// 已领取每日奖励的天
    /// </summary>
    public List<int> receivedDays = new List<int>();
    /// <summary>
    /// 已领取宝箱的天
    /// </summary>
    public List<int> receivedBoxDays = new List<int>();

    /// <summary>
    /// 某天的每日奖励:0未达到，1已领取，2可领取
    /// </summary>
    public int GetReceiveType(table_day_rebate _data)
    {
        return GetType(_data.day_count, receivedDays);
    }

    /// <summary>
    /// 某天的宝箱:0未达到，1已领取，2可领取
    /// </summary>
    public int GetExtReceiveType(table_day_rebate _data)
    {
        return GetType(_data.day_count, receivedBoxDays);
    }

    private int GetType(int _day, List<int> _received)
    {
        // A claimed day returns 1 before the reach test, even if it lies past currReceiveDay.
        if (_received.Contains(_day))
        {
            return 1;
        }
        // Reached days include currReceiveDay: with currReceiveDay 3, unclaimed day 3 gives 2 and
        // day 4 gives 0.
        return _day <= currReceiveDay ? 2 : 0;
    }
}
