/*
 * Holds the daily-recharge and recharge-treasure state as public fields on a singleton, and the
 * red-dot helper and treasure panels read those fields directly. It works out the remaining
 * treasure countdown from the stored receive time. It also decides whether the feature is open
 * from the total recharge amount and two open-service activity checks.
 */
using System;
using CatLib;
using UnityEngine;
using XLua;

public class HKDailyRechargeDataManager : HKSingletonMonoBehaviour<HKDailyRechargeDataManager>
{
    public int DailyRechargeRound;
    public int DailyRechargeDay;
    public int DailyRechargeReceived;
    public int RechargeTreasureRound;
    public int RechargeTreasureDay;
    public int RechargeTreasuerAllNum;
    public int RechargeTreasuerCountDown;
    /// <summary>
    /// Marks when RechargeTreasuerCountDown was taken; GetNowCountDown subtracts the seconds
    /// CommonTools.GetLastSecond reports for this time.
    /// </summary>
    public DateTime receiveDT;

    public int GetNowCountDown()
    {
        var passSecond = CommonTools.GetLastSecond(receiveDT);
        // Example: a countdown of 3600 with 100 reported seconds gives 3500, while 4000 reported
        // seconds gives -400, which is clamped to 0 below.
        var cutSecond = (int)(RechargeTreasuerCountDown - passSecond);
        if (cutSecond < 0)
        {
            cutSecond = 0;
        }
        return cutSecond;
    }

    public void RefreshItemRed(HKModuleDefine.moduleType _currType)
    {
        var win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIDailyRechargeWindow>(
            HKUIDefine.WindowType.DailyRechargeWindow, false);
        // Tab red dots are refreshed only when the window manager returns an instance; otherwise
        // there is nothing to update.
        if (null != win)
        {
            win.ItemShowRed();
        }
    }

    public bool IsOpen()
    {
        // A positive recharge total is required first, so zero or less means closed whatever the
        // activities report.
        if (HKSingletonMonoBehaviour<HKFirstRechargeDataManager>.GetInstance().AllRechargeMoney <= 0)
        {
            return false;
        }

        // Either of the two activities being open is enough.
        if (HKSingletonMonoBehaviour<HKOpenServiceActivityDataManager>.GetInstance()
            .IsOpen(HKOpenServiceActivityDefine.type.DailyRecharge_Meiriyiyuan))
        {
            return true;
        }

        if (HKSingletonMonoBehaviour<HKOpenServiceActivityDataManager>.GetInstance()
            .IsOpen(HKOpenServiceActivityDefine.type.DailyRecharge_Yiyuanduobao))
        {
            return true;
        }

        return false;
    }
}
