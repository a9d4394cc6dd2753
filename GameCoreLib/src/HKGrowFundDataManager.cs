/*
 * Holds growth-fund state built from two config tables, reward rows and welfare rows, each keyed
 * by id, plus VIP diamond totals and the largest welfare buyer threshold summed or tracked while
 * loading. Server state then comes in through the Update methods: per-item claim flags, welfare
 * states, the buyer count (whose setter re-checks welfare thresholds) and VIP-level checks that
 * promote rewards to Complete. The sorted list getters feed the UI, and the red-dot checks scan
 * the same dictionaries for Complete rewards or CanReceive welfare. The load methods must run
 * before any update has items to act on, and ClearData empties the tables so loading can run
 * again.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using XLua;
using ElnoDex;

/// <summary>
/// 成长基金管理类
/// </summary>
public class HKGrowFundDataManager : HKSingletonMonoBehaviour<HKGrowFundDataManager>
{
    /// <summary>
    /// 奖励数据字典
    /// </summary>
    private Dictionary<int, HKGrowFundRewardBackDataItem> growFundDic = new Dictionary<int, HKGrowFundRewardBackDataItem>();

    /// <summary>
    /// 福利数据字典
    /// </summary>
    private Dictionary<int, HKGrowFundWealDataItem> growFundWealDic = new Dictionary<int, HKGrowFundWealDataItem>();

    /// <summary>
    /// 活动开启时间（如：2019年8月9日）
    /// </summary>
    private string startActivityTime;

    /// <summary>
    /// 活动关闭时间（如：2019年8月22日 23:59:59）
    /// </summary>
    private string endActivityTime;

    /// <summary>
    /// 是否收到成长基金数据
    /// </summary>
    private bool hasReceivedGrowFundInitData = false;
    public bool HasReceivedGrowFundInitData
    {
        get { return hasReceivedGrowFundInitData; }
        set { hasReceivedGrowFundInitData = value; }
    }

    /// <summary>
    /// 是否已购买基金
    /// </summary>
    private bool isIBuyedGrowFund = false;
    public bool IsIBuyedGrowFund
    {
        get { return isIBuyedGrowFund; }
        set { isIBuyedGrowFund = value; }
    }

    /// <summary>
    /// 已购买的人数
    /// </summary>
    private int buyedGrowFundWealNum = 0;
    public int BuyedGrowFundWealNum
    {
        get { return buyedGrowFundWealNum; }
        set
        {
            buyedGrowFundWealNum = value;
            // The setter goes through the singleton instance rather than this, and re-checks
            // welfare at once. Setting the count before the welfare rows are loaded changes
            // nothing, and loading a row later does not re-run this check.
            HKSingletonMonoBehaviour<HKGrowFundDataManager>.GetInstance().UpdateGrowFundWealByPeopleCount();
        }
    }

    /// <summary>
    /// 福利最大人数
    /// </summary>
    private int growFundWealMaxPeopleCount = 0;
    public int GrowFundWealMaxPeopleCount
    {
        get { return growFundWealMaxPeopleCount; }
    }

    /// <summary>
    /// VIP4可获取总钻石数
    /// </summary>
    private int vip4GetAllDiamond = 0;
    public int Vip4GetAllDiamond
    {
        get { return vip4GetAllDiamond; }
        set { vip4GetAllDiamond = value; }
    }

    /// <summary>
    /// VIP5可获取额外钻石数
    /// </summary>
    private int vip5GetExtraDiamond = 0;
    public int Vip5GetExtraDiamond
    {
        get { return vip5GetExtraDiamond; }
        set { vip5GetExtraDiamond = value; }
    }

    #region 数据初始化接口
    /// <summary>
    /// Called once per growth-fund table row. The VIP totals accumulate until ClearData resets
    /// them.
    /// </summary>
    public void LoadGrowFundTableDeal(table_growth_fund _data)
    {
        if (_data == null) { return; }
        HKGrowFundRewardBackDataItem itemRewardData = new HKGrowFundRewardBackDataItem(_data);
        if (itemRewardData != null)
        {
            // A duplicate id keeps the first item, but the diamond totals below still add the
            // duplicate row's values.
            if (!growFundDic.ContainsKey(itemRewardData.Id))
            {
                growFundDic.Add(itemRewardData.Id, itemRewardData);
            }

            // Example: rows with reward_diamond 100 and 200 leave Vip4GetAllDiamond at 300;
            // reward_diamond_add is summed the same way into the extra total.
            vip4GetAllDiamond += itemRewardData.Data.reward_diamond;
            vip5GetExtraDiamond += itemRewardData.Data.reward_diamond_add;
        }
    }

    public void LoadGrowFundWealTableDeal(table_growth_fund_welfare _data)
    {
        if (_data == null) { return; }
        HKGrowFundWealDataItem itemWelfData = new HKGrowFundWealDataItem(_data);
        if (itemWelfData != null)
        {
            if (!growFundWealDic.ContainsKey(itemWelfData.Id))
            {
                growFundWealDic.Add(itemWelfData.Id, itemWelfData);
            }

            // The max only grows here; ClearData resets it.
            if (itemWelfData.Data.buy_role_count > growFundWealMaxPeopleCount)
            {
                growFundWealMaxPeopleCount = itemWelfData.Data.buy_role_count;
            }
        }
    }
    #endregion

    #region 功能接口
    /// <summary>
    /// 根据id更新数据
    /// </summary>
    public void UpdateGrowFundItemStateById(int _id, int _state1, int _state2)
    {
        // Unknown ids are ignored. Flag values other than 1 leave a sub-state unchanged, so this
        // can only mark parts as claimed.
        if (growFundDic.ContainsKey(_id))
        {
            growFundDic[_id].SetState(_state1, _state2);
        }
    }

    /// <summary>
    /// 根据id更新福利数据
    /// </summary>
    public void UpdateGrowFundWealItemState(int _id, int _state)
    {
        // Unknown ids are ignored; the item maps the code 0, 1 or 2 to its receive state.
        if (growFundWealDic.ContainsKey(_id))
        {
            growFundWealDic[_id].SetState(_state);
        }
    }

    /// <summary>
    /// 根据目前购买人数更新福利领取状态
    /// </summary>
    public void UpdateGrowFundWealByPeopleCount()
    {
        foreach (var item in growFundWealDic)
        {
            // Received items are never downgraded, and nothing is set back to CannotReceive if the
            // count drops. Example: count 50 with thresholds 30 and 80 makes the 30 item
            // CanReceive and leaves the 80 item as it was.
            if (item.Value != null && buyedGrowFundWealNum >= item.Value.Data.buy_role_count && item.Value.ReceiveState != WealReceiveState.Received)
            {
                item.Value.SetState(1);
            }
        }
    }

    /// <summary>
    /// 根据等级刷新任务领取状态
    /// </summary>
    public void UpdateGrowFundStateByLevel(int _vipLevel = -1)
    {
        // The default -1 makes each item read the hero's current VIP level itself. Items do
        // nothing until IsIBuyedGrowFund is true.
        foreach (var item in growFundDic)
        {
            if (item.Value != null)
            {
                item.Value.CheckProgressByLevel(_vipLevel);
            }
        }

        // The list and left-tab refresh events are sent only while the fund window is open; the
        // menu button red dot below is checked either way.
        if (HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.GrowFundWindow))
        {
            HKSingletonMonoBehaviour<HKEventController>.GetInstance().SendGlobleEvent(HKDispatcherEventDefine.EventRefersh_GrowFundList, null);
            HKSingletonMonoBehaviour<HKEventController>.GetInstance().SendGlobleEvent(HKDispatcherEventDefine.EventRefersh_GrowFundLeftRedDot, null);
        }

        RefershGrowFundBtnRedDot();
    }

    /// <summary>
    /// 数据排序
    /// </summary>
    public List<HKGrowFundRewardBackDataItem> GetGrowFundListSorted()
    {
        List<HKGrowFundRewardBackDataItem> list = new List<HKGrowFundRewardBackDataItem>();
        foreach (var item in growFundDic)
        {
            if (item.Value != null) { list.Add(item.Value); }
        }

        // Orders by the numeric value of ItemState ascending, then by id ascending. The id
        // tie-break gives the same order on every call, since List.Sort is not stable.
        list.Sort(delegate(HKGrowFundRewardBackDataItem _item1, HKGrowFundRewardBackDataItem _item2)
        {
            if (_item1.ItemState > _item2.ItemState)
            {
                return 1;
            }
            else if (_item1.ItemState < _item2.ItemState)
            {
                return -1;
            }
            return _item1.Id.CompareTo(_item2.Id);
        });

        return list;
    }

    /// <summary>
    /// 数据排序-福利
    /// </summary>
    public List<HKGrowFundWealDataItem> GetGrowFundWealListSorted()
    {
        List<HKGrowFundWealDataItem> list = new List<HKGrowFundWealDataItem>();
        foreach (var item in growFundWealDic)
        {
            if (item.Value != null) { list.Add(item.Value); }
        }

        // Welfare is ordered by id only; receive state plays no part.
        list.Sort(delegate(HKGrowFundWealDataItem _item1, HKGrowFundWealDataItem _item2)
        {
            return _item1.Id.CompareTo(_item2.Id);
        });

        return list;
    }

    /// <summary>
    /// 存储后台活动时间
    /// </summary>
    public void SetActivityTime(string _startTime, string _endTime)
    {
        startActivityTime = _startTime;
        endActivityTime = _endTime;
    }

    /// <summary>
    /// 获取活动时间
    /// </summary>
    public string GetActivityTime()
    {
        // The start and end strings are used exactly as stored. Before SetActivityTime is called
        // both are null, and string.Format renders them as empty.
        return string.Format("{0} {1} {2}", startActivityTime, HKI18NDefine.ToStr, endActivityTime);
    }
    #endregion

    #region 红点接口
    /// <summary>
    /// 成长基金活动是否可以显示红点
    /// </summary>
    public bool isGrowFundModuleCanShowRedDot()
    {
        // Either tab having something to claim lights the whole module.
        if (isFirstTabCanShowRedDot())
        {
            return true;
        }
        if (isSecondTabCanShowRedDot())
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 奖励页签红点
    /// </summary>
    public bool isFirstTabCanShowRedDot()
    {
        bool isCanShow = false;
        foreach (var item in growFundDic)
        {
            // Checks the combined box state, so a two-part reward with only its extra part
            // Complete still counts.
            if (item.Value != null && item.Value.ItemState == SevenDayTargetRewardState.Complete)
            {
                isCanShow = true;
                break;
            }
        }
        return isCanShow;
    }

    /// <summary>
    /// 福利页签红点
    /// </summary>
    public bool isSecondTabCanShowRedDot()
    {
        bool isCanShow = false;
        foreach (var item in growFundWealDic)
        {
            // Only CanReceive counts; CannotReceive and Received do not.
            if (item.Value != null && item.Value.ReceiveState == WealReceiveState.CanReceive)
            {
                isCanShow = true;
                break;
            }
        }
        return isCanShow;
    }

    /// <summary>
    /// 刷新主菜单成长基金按钮红点状态
    /// </summary>
    public void RefershGrowFundBtnRedDot()
    {
        // The city manager's red-dot check runs only while the main menu window is open.
        if (HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.MenuWindow))
        {
            HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().CheckGrowFundRedDot();
        }
    }

    /// <summary>
    /// 刷新主界面活动按钮状态
    /// </summary>
    public void RefershMenuOpenModule()
    {
        // Sends the menu-refresh event through the CatLib container's event component, passing the
        // GrowFund module type as the argument.
        CatLib.App.Make<IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.Globle_MenuWindow_Refresh_Btn_State_Event, HKModuleDefine.moduleType.GrowFund);
    }
    #endregion

    #region 按钮点击回调
    /// <summary>
    /// 购买基金按钮事件
    /// </summary>
    public void ClickBuyFundBtnBack()
    {
        // At or above the buy VIP limit, confirming sends the buy request; IsIBuyedGrowFund is not
        // changed here. Below it, confirming opens the recharge window instead.
        if (HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.VipLevel >= HKGameParam.buy_growFund_limitLevel)
        {
            HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openCommonDialogWindow(delegate(bool i, object r)
            {
                // The request is sent only when the dialog callback's first argument is true.
                if (i)
                {
                    HKRequestManager.getInstance().RequestBuyGrowFund();
                }
            }, "Purchase Growth Fund?", null, "Consider", "Confirm purchase", NGUIText.Alignment.Center, false, true, true);
        }
        else
        {
            HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openCommonDialogWindow(delegate(bool i, object r)
            {
                if (i)
                {
                    HKUIRechargeWindow _window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKUIRechargeWindow>(HKUIDefine.WindowType.RechargeWindow, false);
                    if (_window != null)
                    {
                        _window.IsHoldOn = false;
                    }
                }
            }, "VIP below Lv. 4 cannot purchase Growth Fund, top up now?", null, "Consider", "Top up", NGUIText.Alignment.Center, false, true, true);
        }
    }
    #endregion

    /// <summary>
    /// The init flag, dictionaries, VIP diamond totals and welfare max are reset. The bought flag,
    /// buyer count and activity times all survive.
    /// </summary>
    public void ClearData()
    {
        hasReceivedGrowFundInitData = false;
        growFundDic.Clear();
        growFundWealDic.Clear();
        vip4GetAllDiamond = 0;
        vip5GetExtraDiamond = 0;
        growFundWealMaxPeopleCount = 0;
    }
}
