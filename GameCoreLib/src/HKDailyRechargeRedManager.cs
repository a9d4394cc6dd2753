/*
 * Decides whether red dots show for the daily-recharge feature as a whole and for each of its two
 * tabs. ShowDailyRechargeRedTip first requires the parent module to be open, then ORs the two
 * per-tab checks. ShowRedByModuleType maps a tab's module type to those same checks, and the
 * window calls it once per tab. Each per-tab check also requires its own module to be open.
 */
using CatLib;
using GameCoreLib;
using UnityEngine;
using XLua;

// 是否显示每日一元或一元夺宝的红点
public class HKDailyRechargeRedManager
{
    /// <summary>
    /// 是否显示每日一元或一元夺宝的红点
    /// </summary>
    public static bool ShowDailyRechargeRedTip()
    {
        if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.DailyRecharge))
        {
            return false;
        }

        if (ShowRedByDailyRecharge())
        {
            return true;
        }

        if (ShowRedByRechargeTreasure())
        {
            return true;
        }
        return false;
    }

    public static bool ShowRedByModuleType(HKModuleDefine.moduleType _moduleType)
    {
        var moduleType = _moduleType;
        // Any other module type, including the parent DailyRecharge, gets no dot.
        switch (moduleType)
        {
            case HKModuleDefine.moduleType.DailyRecharge_Meiriyiyuan:
                return ShowRedByDailyRecharge();
            case HKModuleDefine.moduleType.DailyRecharge_Yiyuanduobao:
                return ShowRedByRechargeTreasure();
            default:
                return false;
        }
    }

    public static bool ShowRedByDailyRecharge()
    {
        if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.DailyRecharge_Meiriyiyuan))
        {
            return false;
        }
        // The dot shows only when the received status equals CanReceive; any other status hides
        // it.
        return HKSingletonMonoBehaviour<HKDailyRechargeDataManager>.GetInstance().DailyRechargeReceived == (int)HKDailyRechargeDefine.HasReceiveStatus.CanReceive;
    }

    public static bool ShowRedByRechargeTreasure()
    {
        if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.DailyRecharge_Yiyuanduobao))
        {
            return false;
        }
        // Uses the same day and round lookup that the treasure panel uses to fill its grid.
        var startTimeDay = HKSingletonMonoBehaviour<HKDailyRechargeDataManager>.GetInstance().RechargeTreasureDay;
        var startTimeRound = HKSingletonMonoBehaviour<HKDailyRechargeDataManager>.GetInstance().RechargeTreasureRound;
        var dataList = DataBaseManager<HKRechargeDuobaoManager, table_recharge_duobao>.GetInstance().GetDataByDay(startTimeDay, startTimeRound);
        if (null == dataList)
        {
            return false;
        }
        // Only the first row's cost item is checked, and the dot shows when the held count reaches
        // RechargeTreasureUseItemNum, the same threshold that makes the panel's button Abled.
        return CommonTools.GetHaveNum(dataList[0].use_item_id) >= HKDailyRechargeDefine.RechargeTreasureUseItemNum;
    }
}
