/*
 * Keeps per-entry privilege state (permanent flag, remaining days, received flag, active flag) on
 * the rows of the super-rights table held by DataBaseManager, and answers queries over those
 * shared rows. SetSuperTequanData writes server-sent values into the matching row and derives
 * IsActive from them. It then has the daily gift manager refresh and broadcasts a global change
 * event. Ownership checks use "permanent or LastDay above 0", while red dots use "IsActive and not
 * HasReceived". ClearAllData resets every row so the next login starts inactive, and the purchase
 * price is found by following a row's recharge_id into the recharge shop table.
 */
using CatLib;
using ElnoDex;
using System;
using System.Collections.Generic;

/// <summary>
/// The class stores no privilege state of its own; the mutable state lives on the table rows, so
/// any other code reading superRightsData sees the same values.
/// </summary>
public class HKSuperTequanDataManager : HKSingletonMonoBehaviour<HKSuperTequanDataManager>
{
    //提示
    public UnityEngine.GameObject TipsGameObject;
    //会员的有效期
    public int TequanShixianDays = 30;
    public int TequanIdBaiyin = 1;
    public int TequanIdHuangjin = 2;
    public int TequanIdZuanshi = 3;
    public HKSuperTequanDataManager()
    {

    }

    /// <summary>
    /// 获取所有有效的超级特权列表
    /// </summary>
    /// <returns></returns>
    public List<table_super_rights> GetAllSuperTequanList()
    {
        List<table_super_rights> allSuperTequandataByList = new List<table_super_rights>();
        // Rows whose recharge_id is 0 are left out, so this list holds only rows linked to a
        // recharge entry, the link GetTequanMoney follows to find a price.
        foreach (var item in DataBaseManager<HKSuperRightsManager, table_super_rights>.GetInstance().superRightsData)
        {
            if (item.Value != null && item.Value.recharge_id != 0)
            {
          
                allSuperTequandataByList.Add(item.Value);
            }
        }

        if (allSuperTequandataByList.Count > 0)
        {
            // Sorted ascending by id; the list is new on each call, but its elements are the
            // shared table rows, so editing them changes the table.
            allSuperTequandataByList.Sort((item01, item02) => { return item01.id <= item02.id ? -1 : 1; });
        }

        return allSuperTequandataByList;
    }

    /// <summary>
    /// 获取所有特权福利的数据
    /// </summary>
    /// <returns></returns>
    public List<table_super_rights> GetAllTequanWealList()
    {
        List<table_super_rights> allTequanWealList = new List<table_super_rights>();
        foreach (var item in DataBaseManager<HKSuperRightsManager, table_super_rights>.GetInstance().superRightsData)
        {
            // Unlike GetAllSuperTequanList there is no recharge_id filter: every non-null row is
            // returned.
            if (item.Value != null)
            {
                allTequanWealList.Add(item.Value);
            }
        }

        if (allTequanWealList.Count > 0)
        {
            allTequanWealList.Sort((item01, item02) => { return item01.id <= item02.id ? -1 : 1; });
        }

        return allTequanWealList;
    }


    /// <summary>
    /// 设置一个特权的信息（后台发回来的）
    /// </summary>
    public void SetSuperTequanData(int _tequanId, bool _isYongjiu, byte _lastDays, bool _isReceived)
    {
        foreach (var item in DataBaseManager<HKSuperRightsManager, table_super_rights>.GetInstance().superRightsData)
        {
            // Linear scan that stops at the first row with this id; an unknown id changes no row,
            // but the refresh and event below still run.
            if (item.Value != null && item.Value.id == _tequanId)
            {
                item.Value.IsYongjiu = _isYongjiu;
                item.Value.LastDay = _lastDays;
                item.Value.HasReceived = _isReceived;
                // For example, IsYongjiu false with LastDay 0 gives inactive, LastDay 3 gives
                // active, and IsYongjiu true gives active whatever the days.
                if (item.Value.IsYongjiu == false && item.Value.LastDay <= 0)
                {
                    item.Value.IsActive = false;
                }
                else
                {
                    item.Value.IsActive = true;
                }

                break;
            }
        }

        // The daily gift refresh runs before the global broadcast, and both run whether or not a
        // row matched.
        HKSingletonMonoBehaviour<HKDailyGiftDataManager>.GetInstance().RefreshByTeQuanChange();
        App.Make<IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.EventRefersh_SuperTequanChange, null);
    }

    /// <summary>
    /// 获取已拥有的超级特权列表（永久有效或者剩余天数大于0）
    /// </summary>
    /// <returns></returns>
    public List<table_super_rights> GetHaveSuperRightsList()
    {
        List<table_super_rights> haveSuperRightsList = new List<table_super_rights>();
        foreach (var item in DataBaseManager<HKSuperRightsManager, table_super_rights>.GetInstance().superRightsData)
        {
            if (item.Value != null)
            {
                // Same ownership rule as VerifyTeQuanById; IsActive is not consulted, and the
                // result keeps the dictionary's enumeration order without sorting.
                if (item.Value.IsYongjiu || item.Value.LastDay > 0)
                {
                    haveSuperRightsList.Add(item.Value);
                }
            }
        }

        return haveSuperRightsList;
    }

    /// <summary>
    /// 通过ID判断是否有该特权(超级特权列表的ID)
    /// </summary>
    /// <returns></returns>
    public bool VerifyTeQuanById(int _id)
    {
        //无这种ID则没有
        if (!DataBaseManager<HKSuperRightsManager, table_super_rights>.GetInstance().superRightsData.ContainsKey(_id))
        {
            return false;
        }

        // The dictionary key is taken as the privilege id; the row's raw fields decide ownership,
        // not IsActive.
        var data = DataBaseManager<HKSuperRightsManager, table_super_rights>.GetInstance().superRightsData[_id];

        //只要永久有效或者剩余大于0即可
        if (data.IsYongjiu || data.LastDay > 0)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// 通过特权ID获得购买这个特权所花费的金额
    /// </summary>
    /// <returns></returns>
    public float GetTequanMoney(int _tequanId)
    {
        // Two lookups: the privilege row gives recharge_id, and that shop row gives Money; if
        // either lookup finds nothing the result is 0f.
        table_super_rights rightData = DataBaseManager<HKSuperRightsManager, table_super_rights>.GetInstance().GetSuperRightsById(_tequanId);

        if (rightData != null)
        {
            int rechargeId = rightData.recharge_id;
            table_recharge_shop data = DataBaseManager<HKRechargeShopManager, table_recharge_shop>.GetInstance().GetRechargeDataById(rechargeId);

            if (data != null)
                return data.Money;
        }

        return 0f;
    }



    //是否显示特权福利红点
    public bool isShowRedDotByWeal()
    {
        bool isShowRedDot = false;

        //特权福利模块没开启则不展示
        if (HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.SuperTequanGift) )
        {
            // Only reached when the welfare module is open; otherwise the method returns false
            // without scanning. Any single active, unreceived row is enough to show the dot.
            foreach (var item in DataBaseManager<HKSuperRightsManager, table_super_rights>.GetInstance().superRightsData)
            {
                if (item.Value != null && item.Value.IsActive && !item.Value.HasReceived)
                {
                    isShowRedDot = true;
                    break;
                }
            }
        }

        return isShowRedDot;
    }

    /// <summary>
    /// 通过权益id检测某个条目是否需要显示红点，用于右侧图标展示红点
    /// </summary>
    /// <param name="_rightId"></param>
    /// <returns></returns>
    public bool isCanShowRedDotById(int _rightId)
    {
        bool isShowRedDot = false;

        // An id absent from the table, or a null row, yields false.
        if (DataBaseManager<HKSuperRightsManager, table_super_rights>.GetInstance().superRightsData.ContainsKey(_rightId))
        {
            var data = DataBaseManager<HKSuperRightsManager, table_super_rights>.GetInstance().superRightsData[_rightId];

            if (data != null)
            {
                //有效但是没领取，可以领取
                if (data.IsActive && !data.HasReceived)
                {
                    isShowRedDot = true;
                }
            }
        }

        return isShowRedDot;
    }

    //月卡或者特权福利有一个需要显示
    public bool isShowRedDotAllSubModules()
    {
        bool isShowRedDot = false;

        // The month card check runs first and short-circuits, so the welfare scan is skipped when
        // the month card already needs a dot.
        if (HKSingletonMonoBehaviour<HKMonthCardDataManager>.GetInstance().isShowRedByMonthCard() || isShowRedDotByWeal())
        {
            isShowRedDot = true;
        }

        return isShowRedDot;
    }

    //刷新特权福利按钮的红点
    public void RefershSuperTequanBtnRedDot()
    {
        //刷新主界面特权福利按钮的红点
        if (HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.MenuWindow))
        {
            // The main-city check runs only while the main menu window is open; at other times
            // this call refreshes nothing.
            HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().CheckTequanRedTip();
        }
    }

    //退出登录时清除数据
    public void ClearAllData()
    {
        // All four state fields are reset on each non-null row; the rows themselves stay in the
        // table for the next session.
        foreach (var item in DataBaseManager<HKSuperRightsManager, table_super_rights>.GetInstance().superRightsData)
        {
            if (item.Value != null)
            {

                item.Value.IsYongjiu = false;
                item.Value.LastDay = 0;
                item.Value.HasReceived = false;
                item.Value.IsActive = false;

            }
        }
    }
}
