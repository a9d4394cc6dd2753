/*
 * Syncs recharge state from the server. A count byte is followed by that many int item ids, which
 * fill hasBuyID, and then by the total recharged amount. Afterwards several UI and data managers
 * are asked to refresh.
 */
using System;
using UnityEngine;


/// <summary>
///  首充返回 
/// 
/// 
/// 103201	RechargeInfoBack		充值返回							
///  1   Byte      已购物品的数量  
///  2  Astruct     已购买的id 
///     1  Int32   物品Id
/// 
///  3  Int32    已充值的RMB数额  方形钻石/所有RMB充值数额     
/// </summary>
public class C103201_RechargeInfoBack
{
    /// <summary>
    /// 注册本协议的解析
    /// </summary>
    public static void parseData()
    {
        byte _geshu = VelbeLio.HKNetWorkMessageBack.ReadByte();
        // The list is cleared first so it mirrors this reply exactly. A count of 0 leaves it
        // empty.
        HKSingletonMonoBehaviour<HKUIRechargeManager>.GetInstance().hasBuyID.Clear();
        if (_geshu > 0)
        {
            for (int i = 0; i < _geshu; i++)
            {
                var id = VelbeLio.HKNetWorkMessageBack.ReadInt();
                HKSingletonMonoBehaviour<HKUIRechargeManager>.GetInstance().hasBuyID.Add(id);
            }
        }
        // This runs after the ids are loaded but before hasRechargeMoney is updated from this same
        // message.
        HKSingletonMonoBehaviour<HKUIRechargeManager>.GetInstance().JudgeHasBuyThreeMul();

        var _all = VelbeLio.HKNetWorkMessageBack.ReadInt();
        HKSingletonMonoBehaviour<HKUIRechargeManager>.GetInstance().hasRechargeMoney = _all;
        HKSingletonMonoBehaviour<HKUIRechargeManager>.GetInstance().RefershRechargeUI();
        HKSingletonMonoBehaviour<HKDailyGiftDataManager>.GetInstance().RechargeDayRefreshAll(true);
        HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().CheckWonderfulActivityTips();
        HKSingletonMonoBehaviour<HKItemQuickTipManager>.GetInstance().CheckTeshuItemInBag();
    }
}
