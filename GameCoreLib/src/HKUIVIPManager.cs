/*
 * Holds the player's VIP purchase and reward state and pushes it into the VIP recharge window
 * while that window is open. GetAllDatas loads the VIP table rows, and AnalyticData turns
 * '#'-separated strings into integer lists. Each refresh method checks that the window is open,
 * fetches it, and calls into one of its sub-panels. The red-point methods compare the hero's
 * current VIP level against hasBuySuperPack and hasReceiveDayReward to decide which indicators to
 * light.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class HKUIVIPManager : HKSingletonMonoBehaviour<HKUIVIPManager>
{
    public int hasRechargeMoney;

    public List<table_vip> vipDatas = new List<table_vip>();

    public List<int> hasBuySuperPack = new List<int>();

    public List<int> hasReceiveDayReward = new List<int>();

    public List<int> hasBuyWeekPack = new List<int>();

	/// <summary>
	/// 取出数据库所有类型的数据
	/// </summary>

	public void GetAllDatas()
    {
        // Cleared first so that repeated calls replace the list instead of appending duplicate
        // rows.
        vipDatas.Clear();
        List<table_vip> list = DataBaseManager<HKVipDataManager, table_vip>.GetInstance().GetAllDatas();
        if (list.Count > 0)
        {
            for (int i = 0; i < list.Count; i++)
            {
                table_vip data = list[i];
                // Rows with a vip_level of zero or below are skipped, so vipDatas holds only
                // levels from 1 upward.
                if (data.vip_level > 0)
                {
                    vipDatas.Add(data);
                }
            }
        }
    }

    /// <summary>
    /// 最高返利UI刷新 
    /// </summary>

    public void RefershSuperPackageUI()
    {
        // Returns early when the window is closed, so this call does nothing unless the VIP
        // recharge window is showing; the other refresh methods use the same guard.
        if (!HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.VipRechargeWindow))
            return;
        HKUIVIPWindow vipWindow =
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIVIPWindow>(HKUIDefine.WindowType.VipRechargeWindow, false);
        if (null != vipWindow)
        {
            // Sub-panel 0 is the top-rebate panel, and sub-panel 1 is the VIP-exclusive panel,
            // matching the red-point indices below.
            vipWindow.vipWindows[0].RefershForBack();
        }
    }

    /// <summary>
    /// VIP主頁面跳轉之最高返利
    /// </summary>
    /// <param name="vipLevel">開通VIP最高返利</param>

    public void ShowVipUIByVipLevel(int vipLevel)
    {
        if (!HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.VipRechargeWindow))
            return;
        HKUIVIPWindow vipWindow = 
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIVIPWindow>(HKUIDefine.WindowType.VipRechargeWindow, false);
        if (null != vipWindow)
        {
            vipWindow.vipWindows[0].ShowSelectedVipLevel(vipLevel);
        }
    }

    /// <summary>
    /// 微返利UI刷新 
    /// </summary>

    public void RefershWeakPackageUI()
    {
        if (!HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.VipRechargeWindow))
            return;
        HKUIVIPWindow vipWindow =
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIVIPWindow>(HKUIDefine.WindowType.VipRechargeWindow, false);
        if (null != vipWindow)
        {
            vipWindow.vipWindows[1].SetData();
        }
    }

    /// <summary>
    /// VIP专享UI刷新 
    /// </summary>

    public void RefershSuperPrivilege()
    {
        if (!HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.VipRechargeWindow))
            return;
        HKUIVIPWindow vipWindow =
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIVIPWindow>(HKUIDefine.WindowType.VipRechargeWindow, false);
        if (null != vipWindow)
        {
            vipWindow.vipWindows[1].RefershForBack();
        }
    }

    /// <summary>
    /// 解析后端返回的数据
    /// </summary>

    public List<int> AnalyticData(string str)
    {
        List<int> temp = new List<int>();

        // Null or empty input gives an empty list rather than a single parsed element.
        if (string.IsNullOrEmpty(str))
            return temp;

        string[] _temp = str.Split(new char[1] { '#' });
        if (_temp.Length > 0)
        {
            for (int i = 0; i < _temp.Length; i++)
            {
                // For example, "1#3#5" yields [1, 3, 5]. Convert.ToInt32 throws a FormatException
                // on any non-numeric piece, including the empty piece produced by "3##5" or by a
                // trailing '#'.
                temp.Add(Convert.ToInt32(_temp[i]));
            }
        }

        return temp;
    }

    /// <summary>
    /// 红点更新
    /// </summary>

    public void RefershRedPoint(int index, bool isshow)
    {
        if (!HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.VipRechargeWindow))
            return;
        HKUIVIPWindow vipWindow =
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIVIPWindow>(HKUIDefine.WindowType.VipRechargeWindow, false);
        if (null != vipWindow)
        {
            vipWindow.SetRedPoint(index, isshow);
        }
    }

    /// <summary>
    /// 红点更新
    /// 0 最高返利
    /// 1 VIP专享
    /// </summary>

    public void RefershRightRedPoint()
    {
        // The hero's level is read before the window check, so the hero data must already be
        // loaded.
        int vipLevel = HKSpriteManager.GetInstance().Hero.Data.VipLevel;

        if (!HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.VipRechargeWindow))
            return;
        HKUIVIPWindow vipWindow =
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIVIPWindow>(HKUIDefine.WindowType.VipRechargeWindow, false);
        //最高返利
        if (vipLevel > 0)
        {
            // The indicator is cleared first and lit again only if some level from 1 to vipLevel
            // is missing from hasBuySuperPack. For example, at level 3 with [1, 2] bought, level 3
            // is unbought and the indicator lights.
            vipWindow.SetRedPoint(0, false);
            for (int i = 1; i <= vipLevel; i++)
            {
                if (hasBuySuperPack.Contains(i))
                {
                    continue;
                }
                if (null != vipWindow)
                {
                    vipWindow.SetRedPoint(0, true);
                }
                break;
            }
        }

        //VIP专享
        if (vipLevel > 0)
        {
            vipWindow.SetRedPoint(1, false);
            // Only the current VIP level is checked here, not the lower levels, so one unclaimed
            // daily reward at the current level is enough to light indicator 1.
            if (!hasReceiveDayReward.Contains(vipLevel))
            {
                if (null != vipWindow)
                {
                    vipWindow.SetRedPoint(1, true);
                }
            }
        }

    }

    /// <summary>
    /// 右侧UI红点 
    /// </summary>

    public bool VipMainUIShowRedPoint()
    {
        // Applies the same two rules as RefershRightRedPoint but does not need the window open,
        // and returns true if either indicator would be lit.
        int vipLevel = HKSpriteManager.GetInstance().Hero.Data.VipLevel;
        if (vipLevel > 0)
        {
            //最高返利UI
            for (int i = 1; i <= vipLevel; i++)
            {
                if (hasBuySuperPack.Contains(i))
                {
                    continue;
                }
                // Returns at the first unbought level, so the daily-reward check runs only when
                // every level up to vipLevel has been bought.
                return true;
            }

            //VIP专享UI
            if (!hasReceiveDayReward.Contains(vipLevel))
            {
                return true;
            }
        }
        // A VIP level of zero or below always gives false.
        return false;
    }
}
