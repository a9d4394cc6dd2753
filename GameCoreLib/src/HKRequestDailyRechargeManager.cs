/*
 * Client-side handling for two recharge activities, a daily one-unit reward and a one-unit
 * treasure draw. The three request methods send bare numeric ids to the request manager. The
 * response handlers write round, day, status or count values into the shared
 * HKDailyRechargeDataManager singleton, then call a private refresh method. The refresh method
 * always updates the red dot and city tip, but it redraws the window only when that activity's
 * sub-view is showing. For each activity, the day and round stored by one handler are read back
 * later to look up reward rows.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// 每日一元活动及一元夺宝
/// 每日一元有专门的后端管理器处理
/// </summary>
public class HKRequestDailyRechargeManager
{
    /// <summary>
    /// 请求每日一元
    /// </summary>
	public static void RequestDailyRecharge()
	{
        HKRequestManager.getInstance().SendParams(103213);
	}

    /// <summary>
    /// 请求一元夺宝界面
    /// </summary>
    public static void RequestRechargeTreasureUI()
    {
        HKRequestManager.getInstance().SendParams(103215);
    }

    /// <summary>
    /// 请求一元夺宝角色
    /// </summary>
    public static void RequestRechargeTreasure()
    {
        HKRequestManager.getInstance().SendParams(103214);
    }

    /// <summary>
    /// 每日一元领取返回
    /// </summary>
    public static void DailyRechargeReceivedBack(int _round, int _day, int _type, float _rechargeMoney)
    {
        // Round and day are stored before the status branch because the later reward lookup in
        // ChangeRechargeReceivedUI reads them back.
        HKSingletonMonoBehaviour<HKDailyRechargeDataManager>.GetInstance().DailyRechargeRound = _round;
        HKSingletonMonoBehaviour<HKDailyRechargeDataManager>.GetInstance().DailyRechargeDay = _day;
        // Status codes are 1 for claimed, 2 for claimable and 0 for not yet eligible. A type of 1
        // sets claimed whatever the money is. Any other type compares the money with the
        // threshold: money equal to DailyRechargeMoney gives 2, and a smaller amount gives 0.
        if (1 == _type)
        {
            // 领取奖励返回
            HKSingletonMonoBehaviour<HKDailyRechargeDataManager>.GetInstance().DailyRechargeReceived = 1;
        }
        else
        {
            // 获取活动信息返回
            if (_rechargeMoney >= HKDailyRechargeDefine.DailyRechargeMoney)
            {
                HKSingletonMonoBehaviour<HKDailyRechargeDataManager>.GetInstance().DailyRechargeReceived = 2;
            }
            else
            {
                HKSingletonMonoBehaviour<HKDailyRechargeDataManager>.GetInstance().DailyRechargeReceived = 0;
            }
        }
        // Only a claim response asks for the obtained-items window.
        ChangeRechargeReceivedUI(_type == 1);
    }

    /// <summary>
    /// 充值后每日一元奖励的领取状态的还原
    /// </summary>
    public static void DailyRechargeReceivedForRecharge()
    {
        int dailyRechargeReceived = HKSingletonMonoBehaviour<HKDailyRechargeDataManager>.GetInstance().DailyRechargeReceived;
        // Once the reward is claimed, a later recharge cannot turn the status back to 2 or 0.
        // Returning here also skips the red-dot and window refresh.
        if (dailyRechargeReceived == 1)
        {
            return;
        }
        // The amount comes from the daily-gift manager's running day total, not from a parameter,
        // so that total must already include this recharge.
        float dailyRechargeMoney = HKSingletonMonoBehaviour<HKDailyGiftDataManager>.GetInstance().rechargeDayMoney;
        if (dailyRechargeMoney >= HKDailyRechargeDefine.DailyRechargeMoney)
        {
            HKSingletonMonoBehaviour<HKDailyRechargeDataManager>.GetInstance().DailyRechargeReceived = 2;
        }
        else
        {
            HKSingletonMonoBehaviour<HKDailyRechargeDataManager>.GetInstance().DailyRechargeReceived = 0;
        }
        // A status change caused by a recharge never pops the obtained-items window.
        ChangeRechargeReceivedUI(_showGetItemWin: false);
    }

    /// <summary>
    /// 领取状态改变，刷新前端
    /// </summary>
    private static void ChangeRechargeReceivedUI(bool _showGetItemWin = false)
    {
        // 刷新主界面入口的小红点
        HKSingletonMonoBehaviour<HKDailyRechargeDataManager>.GetInstance().RefreshItemRed(HKModuleDefine.moduleType.DailyRecharge_Meiriyiyuan);
        // The red dot and city tip are refreshed before the window check, so they update even when
        // the window is closed.
        HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().CheckDailyRechargeTip();
        // 获取每日一元界面，如果已经关闭则直接返回
        HKUIDailyRechargeWindow _hkUIDailyRechargeWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIDailyRechargeWindow>(HKUIDefine.WindowType.DailyRechargeWindow, false);
        if (null == _hkUIDailyRechargeWindow)
        {
            return;
        }
        // The window can be open on another sub-view, and then only the entry markers above are
        // refreshed.
        if (!_hkUIDailyRechargeWindow.IsShow(HKModuleDefine.moduleType.DailyRecharge_Meiriyiyuan))
        {
            return;
        }
        // 刷新界面
        _hkUIDailyRechargeWindow.RefreshAll(HKModuleDefine.moduleType.DailyRecharge_Meiriyiyuan);
        // 是否打开获取界面
        if (_showGetItemWin)
        {
            int rechargeDay = HKSingletonMonoBehaviour<HKDailyRechargeDataManager>.GetInstance().DailyRechargeDay;
            int rechargeRound = HKSingletonMonoBehaviour<HKDailyRechargeDataManager>.GetInstance().DailyRechargeRound;
            // Day and round are the values last written by DailyRechargeReceivedBack, so the table
            // row matches the reward that server reported.
            table_recharge_yiyuan _tableRechargeYiyuan = DataBaseManager<HKRechargeYiyuanManager, table_recharge_yiyuan>.GetInstance().GetDataByDay(rechargeDay, rechargeRound);
            CommonTools.OpenGetItemWindow(_tableRechargeYiyuan.reward_items);
        }
    }

    /// <summary>
    /// 设置一元夺宝界面信息
    /// </summary>
    public static void SetRechargeTreasureUI(int _round, int _day, int _countDown, int _num)
    {
        HKSingletonMonoBehaviour<HKDailyRechargeDataManager>.GetInstance().RechargeTreasureRound = _round;
        HKSingletonMonoBehaviour<HKDailyRechargeDataManager>.GetInstance().RechargeTreasureDay = _day;
        HKSingletonMonoBehaviour<HKDailyRechargeDataManager>.GetInstance().RechargeTreasuerCountDown = _countDown;
        // The local receive time is stored next to the countdown, so the countdown value stays
        // tied to the moment it arrived.
        HKSingletonMonoBehaviour<HKDailyRechargeDataManager>.GetInstance().receiveDT = DateTime.Now;
        HKSingletonMonoBehaviour<HKDailyRechargeDataManager>.GetInstance().RechargeTreasuerAllNum = _num;
        RefreshUI();
    }

    /// <summary>
    /// 参加一元夺宝返回
    /// </summary>
    public static void RechargeTreasureDuoBaoBack(int _num)
    {
        // Only the total count changes here. The reward lookup below still uses the day and round
        // from the last SetRechargeTreasureUI call.
        HKSingletonMonoBehaviour<HKDailyRechargeDataManager>.GetInstance().RechargeTreasuerAllNum = _num;
        RefreshUI(_showGetItemWin: true);
    }

    /// <summary>
    /// 每日一元活动及一元夺宝界面的子界面刷新
    /// </summary>
    private static void RefreshUI(bool _showGetItemWin = false)
    {
        // 刷新主界面入口的小红点
        HKSingletonMonoBehaviour<HKDailyRechargeDataManager>.GetInstance().RefreshItemRed(HKModuleDefine.moduleType.DailyRecharge_Yiyuanduobao);
        // This mirrors ChangeRechargeReceivedUI but targets the treasure-draw module.
        HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().CheckDailyRechargeTip();
        // 获取每日一元及一元夺宝界面，如果已经关闭则直接返回
        HKUIDailyRechargeWindow _hkUIDailyRechargeWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIDailyRechargeWindow>(HKUIDefine.WindowType.DailyRechargeWindow, false);
        if (null == _hkUIDailyRechargeWindow)
        {
            return;
        }
        if (!_hkUIDailyRechargeWindow.IsShow(HKModuleDefine.moduleType.DailyRecharge_Yiyuanduobao))
        {
            return;
        }
        // 刷新界面
        _hkUIDailyRechargeWindow.RefreshAll(HKModuleDefine.moduleType.DailyRecharge_Yiyuanduobao);
        // 是否打开获取界面
        if (_showGetItemWin)
        {
            // 抢夺返回
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Seized", 0);
            int rechargeDay = HKSingletonMonoBehaviour<HKDailyRechargeDataManager>.GetInstance().RechargeTreasureDay;
            int rechargeRound = HKSingletonMonoBehaviour<HKDailyRechargeDataManager>.GetInstance().RechargeTreasureRound;
            List<table_recharge_duobao> _tableRechargeDuobaos = DataBaseManager<HKRechargeDuobaoManager, table_recharge_duobao>.GetInstance().GetDataByDay(rechargeDay, rechargeRound);
            // Only the first row returned for the day and round supplies the join reward. An empty
            // or null reward string opens no window.
            string _joinRewardItems = _tableRechargeDuobaos[0].join_reward_items;
            if (!string.IsNullOrEmpty(_joinRewardItems))
            {
                CommonTools.OpenGetItemWindow(_joinRewardItems);
            }
        }
    }
}
