/*
 * Stores the total recharge amount in the first-recharge data manager. It then broadcasts a menu
 * refresh event for the daily recharge module and refreshes the first-recharge UI and its red dot.
 */
using System;
using UnityEngine;

/// <summary>
///  充值总数 返回协议 
/// 
/// -----------协议内容--------------
/// 103202	RechargeAllMoneyBack		充值总数返回							
///  1 Int32 充值总数
/// </summary>
public class C103202_RechargeAllMoneyBack
{
    /// <summary>
    /// 注册本协议的解析
    /// </summary>
    public static void parseData()
    {
        var _all = VelbeLio.HKNetWorkMessageBack.ReadInt();
        HKDebug.Log("103202 allMoney : " + _all, "g", "HKDEBUG");
        // The total is stored before the event and refresh calls below run.
        HKSingletonMonoBehaviour<HKFirstRechargeDataManager>.GetInstance().AllRechargeMoney = _all;

        CatLib.App.Make<ElnoDex.IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.Globle_MenuWindow_Refresh_Btn_State_Event, HKModuleDefine.moduleType.DailyRecharge);
        HKSingletonMonoBehaviour<HKFirstRechargeDataManager>.GetInstance().RefershFirstRechargeUI();
        HKSingletonMonoBehaviour<HKFirstRechargeDataManager>.GetInstance().RefershFirstRechargeBtnRedDot();
    }
}
