/*
 * Decides whether the welfare activity window and its tabs should show a red-dot hint. Each check
 * reads the activity-open state, the module-open state, and the current day and round from
 * HKDailyGiftDataManager, then looks at the reward state of each table row for that day and round.
 * ShowDailyGiftRedTip combines the activity checks behind the window's own module gate, and
 * ShowRedByModuleType routes one module type to its check. ShowRedByTeamRechargeTab narrows the
 * team recharge check to one tab, and ShowRed pushes a refresh of the main city hint through
 * HKCityMainManager.
 */
using UnityEngine;

/// <summary>
/// 福利活动界面红点
/// </summary>
public class HKDailyGiftRedManager
{
    /// <summary>
    /// Returns true as soon as one activity check passes, in the order recharge day, team recharge,
    /// super exchange, everyday gift. Later checks are skipped, so their error logs for missing
    /// rows only appear when the earlier checks returned false.
    /// </summary>
    public static bool ShowDailyGiftRedTip()
    {
        if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.DailyGiftWindow))
        {
            return false;
        }

        if (ShowRedByRechargeDay())
        {
            return true;
        }

        if (ShowRedByTeamRecharge())
        {
            return true;
        }

        if (ShowRedBySuperExchange())
        {
            return true;
        }

        if (ShowRedByEveryDayBigGift())
        {
            return true;
        }
        
        return false;
    }

    /// <summary>
    /// Used per tab: any module type without its own case, including the window's own type, gets
    /// false.
    /// </summary>
    public static bool ShowRedByModuleType(HKModuleDefine.moduleType _moduleType)
    {
        switch (_moduleType)
        {
            case HKModuleDefine.moduleType.RechargeDay:
                return ShowRedByRechargeDay();
            case HKModuleDefine.moduleType.TeamRecharge:
                return ShowRedByTeamRecharge();
            case HKModuleDefine.moduleType.SuperExchange:
                return ShowRedBySuperExchange();
            case HKModuleDefine.moduleType.EveryDayBigGift:
                return ShowRedByEveryDayBigGift();
            default:
                return false;
        }
    }
    
    public static bool ShowRedByRechargeDay()
    {
        // Both the activity and the module must be open, and either one closed means no hint
        // before any data is read.
        if (!HKSingletonMonoBehaviour<HKOpenServiceActivityDataManager>.GetInstance().IsOpen(HKOpenServiceActivityDefine.type.RechargeDay))
        {
            return false;
        }

        if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.RechargeDay))
        {
            return false;
        }
        
        var rechargeDayDay = HKSingletonMonoBehaviour<HKDailyGiftDataManager>.GetInstance().rechargeDayDay;
        // A day or round of zero or less is treated as not set and returns false without a table
        // lookup, so the error log below only fires for positive values with no rows.
        if (rechargeDayDay <= 0)
        {
            return false;
        }
                
        var rechargeDayRound = HKSingletonMonoBehaviour<HKDailyGiftDataManager>.GetInstance().rechargeDayRound;
        if (rechargeDayRound <= 0)
        {
            return false;
        }
                
        var datas = DataBaseManager<HKRechargeDayManager, table_recharge_day>.GetInstance().GetDataByDay(rechargeDayDay, rechargeDayRound);
        if (datas != null)
        {
            // One claimable row is enough and the loop stops there; an empty list returns false
            // without logging.
            for (int i = 0; i < datas.Count; i++)
            {
                var data = datas[i];
                if (HKSingletonMonoBehaviour<HKDailyGiftDataManager>.GetInstance().RechargeDayTypeById(data) == 2)//等于2表示可领取 
                {
                    return true;
                }
            }
        }
        else
        {
            // A null lookup means no rows exist for this day and round; it is logged and the
            // method still returns false.
            Debug.LogError($"服务器下发时间有误rechargeDayDay = {rechargeDayDay}, rechargeDayRound ={rechargeDayRound}");
        }

        return false;
    }
    
    public static bool ShowRedByTeamRecharge()
    {
        if (!HKSingletonMonoBehaviour<HKOpenServiceActivityDataManager>.GetInstance().IsOpen(HKOpenServiceActivityDefine.type.TeamRecharge))
        {
            return false;
        }

        if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.TeamRecharge))
        {
            return false;
        }
        
        var teamRechargeDay = HKSingletonMonoBehaviour<HKDailyGiftDataManager>.GetInstance().teamRechargeDay;
        if (teamRechargeDay <= 0)
        {
            return false;
        }
        
        var teamRechargeRound = HKSingletonMonoBehaviour<HKDailyGiftDataManager>.GetInstance().teamRechargeRound;
        if (teamRechargeRound <= 0)
        {
            return false;
        }

        // Same flow as ShowRedByRechargeDay, over team recharge rows fetched with
        // GetDataListByDay.
        var datas = DataBaseManager<HKTeamRechargeDataManager, table_team_recharge>.GetInstance().GetDataListByDay(teamRechargeDay, teamRechargeRound);
        if (datas != null)
        {
            for (int i = 0, max = datas.Count; i < max; i++)
            {
                var data = datas[i];
                if (HKSingletonMonoBehaviour<HKDailyGiftDataManager>.GetInstance().TeamRechargeTypeById(data) == 2)//等于2表示可领取 
                {
                    return true;
                }
            }
        }
        else
        {
            Debug.LogError(string.Format("服务器下发时间有误 currDay = {0}, currRound ={1}", teamRechargeDay, teamRechargeRound));
        }
        return false;
    }

    /// <summary>
    /// Tab-level variant of ShowRedByTeamRecharge with identical gates, but rows come from
    /// GetDataListByNum with _numType as an extra filter, so only that tab's rows can raise the
    /// hint.
    /// </summary>
    public static bool ShowRedByTeamRechargeTab(int _numType)
    {
        if (!HKSingletonMonoBehaviour<HKOpenServiceActivityDataManager>.GetInstance().IsOpen(HKOpenServiceActivityDefine.type.TeamRecharge))
        {
            return false;
        }

        if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.TeamRecharge))
        {
            return false;
        }
        
        var teamRechargeDay = HKSingletonMonoBehaviour<HKDailyGiftDataManager>.GetInstance().teamRechargeDay;
        if (teamRechargeDay <= 0)
        {
            return false;
        }
        
        var teamRechargeRound = HKSingletonMonoBehaviour<HKDailyGiftDataManager>.GetInstance().teamRechargeRound;
        if (teamRechargeRound <= 0)
        {
            return false;
        }

        var datas = DataBaseManager<HKTeamRechargeDataManager, table_team_recharge>.GetInstance().GetDataListByNum(teamRechargeDay, teamRechargeRound, _numType);
        if (datas != null)
        {
            for (int i = 0, max = datas.Count; i < max; i++)
            {
                var data = datas[i];
                if (HKSingletonMonoBehaviour<HKDailyGiftDataManager>.GetInstance().TeamRechargeTypeById(data) == 2)//等于2表示可领取 
                {
                    return true;
                }
            }
        }
        else
        {
            // The log includes _numType so a tab with no rows can be told apart from a day with no
            // rows.
            Debug.LogError(string.Format("服务器下发时间有误 currDay = {0}, currRound = {1} _numType = {2} ",
                teamRechargeDay, teamRechargeRound, _numType));
        }
        return false;
    }


    public static bool ShowRedBySuperExchange()
    {
        if (!HKSingletonMonoBehaviour<HKOpenServiceActivityDataManager>.GetInstance().IsOpen(HKOpenServiceActivityDefine.type.SuperExchange))
        {
            return false;
        }
        
        if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.SuperExchange))
        {
            return false;
        }
        
        var superExchangeDay = HKSingletonMonoBehaviour<HKDailyGiftDataManager>.GetInstance().superExchangeDay;
        if (superExchangeDay <= 0)
        {
            return false;
        }
        
        var superExchangeRound = HKSingletonMonoBehaviour<HKDailyGiftDataManager>.GetInstance().superExchangeRound;
        if (superExchangeRound <= 0)
        {
            return false;
        }
        
        // Super exchange rows count as claimable at state 3, not 2, matching the item view where 3
        // is the only state that sends an exchange request.
        var datas = DataBaseManager<HKSuperExchangeManager, table_super_exchange>.GetInstance().GetDataByDay(superExchangeDay, superExchangeRound);
        if (datas != null)
        {
            for (int i = 0; i < datas.Count; i++)
            {
                var data = datas[i];
                if (HKSingletonMonoBehaviour<HKDailyGiftDataManager>.GetInstance().SuperExchangeTypeById(data) == 3)//等于3表示可领取 
                {
                    return true;
                }
            }
        }
        else
        {
            Debug.LogError($"服务器下发时间有误 superExchangeDay = {superExchangeDay}, superExchangeRound ={superExchangeRound}");
        }
        return false;
    }

    public static bool ShowRedByEveryDayBigGift()
    {
        return false;
    }


    /// <summary>
    /// Refreshes the main city hint only when the welfare window is open, unless _showMenuBtn
    /// forces it; with the default false and the window closed, nothing happens.
    /// </summary>
    public static void ShowRed(bool _showMenuBtn = false)
    {
        if (!_showMenuBtn &&
            !HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.DailyGiftWindow))
        {
            return;
        }

        HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().CheckDailyGiftTip();
    }
}
