/*
 * Holds client-side state for two server-driven Hefu activities and derives their display states
 * and red-dot flags from it. The super exchange part keeps exchange counts per id, activity times,
 * and the day and round that select table_super_exchange_hefu rows. Every change to that part goes
 * through SuperExchangeRefreshAll, which broadcasts a progress event and repaints an open
 * HKUIHefuSuperExchangeWindow. The LianChong part keeps a countdown, recharge amounts per day and
 * claimed reward ids. It combines them with the table_recharge_lianxu_hefu rows for openRound to
 * get a qualifying-day count and a LianChongState for each row.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class HKHefuDataManager : HKSingletonMonoBehaviour<HKHefuDataManager> {
    /// <summary>
    /// Count per table_super_exchange_hefu id, compared with the row's num in
    /// SuperExchangeTypeById; an id missing from the map is treated as not yet at its limit.
    /// </summary>
    public Dictionary<int, int> superExchangeDic = new Dictionary<int, int>();
    public string superExchangeStartTime;
    public string superExchangeEndTime;
    public int superExchangeDay;
    public int superExchangeRound;
    /// <summary>
    /// Cached coin_type of the first row for the current day and round. -1 means not yet computed,
    /// and every init or reset writes -1 so the next read of SuperExchangeChangeRredProperty looks
    /// it up again.
    /// </summary>
    private int superExchangeChangeRredProperty = -1;

    public int SuperExchangeChangeRredProperty {
        get {
            if (superExchangeChangeRredProperty == -1) {
                // The lookup takes day and round from the HKDailyGiftDataManager instance, not
                // from this class's fields. When no row matches, 0 is cached, so the lookup is not
                // repeated until something writes -1 again.
                var day = HKSingletonMonoBehaviour<HKDailyGiftDataManager>.GetInstance().superExchangeDay;
                var round = HKSingletonMonoBehaviour<HKDailyGiftDataManager>.GetInstance().superExchangeRound;
                var data = DataBaseManager<HKSuperExchangeHefuManager, table_super_exchange_hefu>.GetInstance().GetFirstDataByDay(day, round);
                if (data != null) {
                    superExchangeChangeRredProperty = data.coin_type;
                } else {
                    superExchangeChangeRredProperty = 0;
                }
            }
            return superExchangeChangeRredProperty;
        }
    }

    public void ClearData() {
        superExchangeDic.Clear();
        superExchangeStartTime = string.Empty;
        superExchangeEndTime = string.Empty;
        superExchangeDay = 0;
        superExchangeRound = 0;
        superExchangeChangeRredProperty = -1;
        countDown = 0L;
        rechargeDayList.Clear();
        receiveIds.Clear();
    }

    public void SuperExchangeInit(Dictionary<int, int> _dic) {
        // Keeps the caller's dictionary itself rather than copying into it, so later
        // SuperExchangeChangeSingle calls write into that same object.
        superExchangeDic = _dic;
        SuperExchangeRefreshAll();
        superExchangeChangeRredProperty = -1;
    }

    public void SuperExchangeActivteInit(int _day, string _startTime, string _endTime, int _activityLun) {
        superExchangeChangeRredProperty = -1;
        // A new activity period starts with no exchange counts; the refresh comes after every
        // field is set, so the window reads the new times, day and round.
        superExchangeDic.Clear();
        superExchangeStartTime = _startTime;
        superExchangeEndTime = _endTime;
        superExchangeDay = _day;
        superExchangeRound = _activityLun;
        SuperExchangeRefreshAll();
    }

    public void SuperExchangeChangeSingle(int _id, int _num) {
        if (superExchangeDic.ContainsKey(_id)) {
            superExchangeDic[_id] = _num;
        } else {
            superExchangeDic.Add(_id, _num);
        }
        SuperExchangeRefreshAll();
    }

    /// <summary>
    /// Classifies a row as 0 when the stored count for its id has reached num, 1 when the
    /// tequan_type check fails, 2 when the hero's coin_type property is below coin_num, and 3
    /// otherwise. The checks run in that order, so a row at its limit reports 0 even if coins are
    /// short. Example: num 5 and count 5 give 0; count 2, check passed, 80 coins against coin_num
    /// 100 give 2.
    /// </summary>
    public int SuperExchangeTypeById(table_super_exchange_hefu _data) {
        if (superExchangeDic.ContainsKey(_data.id) && superExchangeDic[_data.id] >= _data.num) {
            return 0;
        }
        if (!HKSingletonMonoBehaviour<HKSuperTequanDataManager>.GetInstance().VerifyTeQuanById(_data.tequan_type)) {
            return 1;
        }
        int resourceNum = (int)HKSpritePropertyDefine.GetPropertyByKey(_data.coin_type, HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data);
        if (resourceNum < _data.coin_num) {
            return 2;
        }
        return 3;
    }

    public void SuperExchangeRefreshAll(bool _showMenuBtn=false)
    {
        // The progress event is sent on every refresh, even outside the main city; only the window
        // repaint is limited to the main city, and only when GetWindow returns a window.
        CatLib.App.Make<ElnoDex.IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.Global_Recharge_Wonderful_Activity_Progress_Update_Event, HKModuleDefine.moduleType.HeFu_DuiHuan);
        if (!CommonTools.IsInMainCity())
        {
            return;
        }
        var windoe = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIHefuSuperExchangeWindow>(HKUIDefine.WindowType.HefuSuperExchangeWindow, false);
        if (null != windoe) {
            windoe.OnRefresh();
        }
    }

    public void RefreshByTeQuanChange() {
        // Unlike a direct SuperExchangeRefreshAll call, this sends nothing outside the main city,
        // not even the progress event.
        if (!CommonTools.IsInMainCity()) {
            return;
        }
        SuperExchangeRefreshAll(true);
    }

    public bool ShowRedBySuperExchange() {
        if (!HKSingletonMonoBehaviour<HKHefuOpenServiceActivityDataManager>.GetInstance().IsOpen(HKOpenServiceActivityDefine.HefuType.SuperExchange)) {
            return false;
        }
        if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.HeFu_DuiHuan)) {
            return false;
        }
        // 0 is the value ClearData leaves, so no red dot shows until SuperExchangeActivteInit sets
        // a positive day and round.
        if (superExchangeDay <= 0) {
            return false;
        }
        if (superExchangeRound <= 0) {
            return false;
        }
        var dataList = DataBaseManager<HKSuperExchangeHefuManager, table_super_exchange_hefu>.GetInstance().GetDataByDay(superExchangeDay, superExchangeRound);
        // A null list means no table rows for this day and round; it is logged and treated as
        // nothing to exchange.
        if (dataList == null)
        {
            Debug.LogError(string.Format("服务器下发合服超值兑换时间有误 superExchangeDay = {0}, superExchangeRound ={1}", superExchangeDay, superExchangeRound));
            return false;
        }
        // The red dot shows as soon as any row of the day is classed 3.
        for (int i = 0; i<dataList.Count; i++) {
            var data = dataList[i];
            if(SuperExchangeTypeById(data) == 3){
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Seconds remaining as set by SetData; receiveDT records when that value was stored, so
    /// GetLastSecond can subtract the time since.
    /// </summary>
    public long countDown;
    public DateTime receiveDT;
    public List<int> rechargeDayList = new List<int>();
    public List<int> receiveIds = new List<int>();
    public int openRound;
    /// <summary>
    /// Keeps the lists passed in, not copies; ReceiveBack later appends to the receiveIds list
    /// given here.
    /// </summary>
    public void SetData(long _countDown ,List<int> _rechargeDayList, List<int> _receiveIds) {
        countDown = _countDown;
        receiveDT = DateTime.Now;
        rechargeDayList = _rechargeDayList;
        receiveIds = _receiveIds;
    }

    public void SetLianChongActiviteInit(int _openRound) {
        openRound = _openRound;
    }

    public void ReceiveBack(int _id) {
        receiveIds.Add(_id);
    }

    public List<table_recharge_lianxu_hefu> GetListByType() {
        return DataBaseManager<HKRechargeLianxuHefuManager, table_recharge_lianxu_hefu>.GetInstance().GetDataByType(openRound);
    }

    /// <summary>
    /// Returns countDown minus CommonTools.GetLastSecond(receiveDT); a countDown of 0 or less gives
    /// 0 without that call.
    /// </summary>
    public int GetLastSecond() {
        if (countDown > 0) {
            return (int)(countDown - CommonTools.GetLastSecond(receiveDT));
        }
        else {
            return 0;
        }
    }

    //var day 充值的天数
    public int GetLianXuNum(out bool _currDayIsAlreadyReceived) {
        // Walks rechargeDayList in order against the table rows in order. A day whose amount
        // reaches the current row's diamond_limit counts and moves to the next row. A day below it
        // is skipped without resetting the count, and the walk stops once every row is matched.
        // The flag is true only when the last entry qualified. Example: limits 100,100,100 and
        // amounts 150,50,200 give day 1, a skip, then day 2 on the last entry, so 2 and true.
        var allData = DataBaseManager<HKRechargeLianxuHefuManager, table_recharge_lianxu_hefu>.GetInstance().GetDataByType(openRound);
        int day = 0;
        _currDayIsAlreadyReceived = false;
        int i = 0;
        for (int j = 0; j < rechargeDayList.Count; j++) {
            if (allData.Count <= i) {
                break;
            }
            var data = allData[i];
            if (rechargeDayList[j] >= data.diamond_limit) {
                day ++;
                i++;
                if (j == rechargeDayList.Count - 1) {
                    _currDayIsAlreadyReceived = true;   //当期领取
                }
            }
        }
        return day;
    }

    /// <summary>
    /// Returns the same day count. When the latest entry did not qualify, it also gives the id of
    /// GetNextDataByDay(openRound, day); otherwise, or when that returns null, _nextId stays -1.
    /// </summary>
    public int GetLianXuNum1(out int _nextId) {
        _nextId = -1;
        bool _currDayIsAlreadyReceived = false;
        var day = GetLianXuNum(out _currDayIsAlreadyReceived);
        if(!_currDayIsAlreadyReceived){
            var data = DataBaseManager<HKRechargeLianxuHefuManager, table_recharge_lianxu_hefu>.GetInstance().GetNextDataByDay(openRound, day);
            if (data != null) {
                _nextId = data.id;
            }
        }
        return day;
    }

    /// <summary>
    /// Needs both the Lianchonghaoli activity switch and module _type open, then any row in Receive
    /// state. Each GetStateById call recomputes the day count, so rechargeDayList is walked once
    /// per row.
    /// </summary>
    public bool ShowRed(HKModuleDefine.moduleType _type) {
        if (!HKSingletonMonoBehaviour<HKHefuOpenServiceActivityDataManager>.GetInstance().IsOpen(HKOpenServiceActivityDefine.HefuType.Lianchonghaoli)) {
            return false;
        }
        if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(_type)) {
            return false;
        }
        var allData = DataBaseManager<HKRechargeLianxuHefuManager, table_recharge_lianxu_hefu>.GetInstance().GetDataByType(openRound);
        for (int i = 0; i < allData.Count; i++) {
            if (GetStateById(allData[i].id) == HKLianChongHaoLiDefine.LianChongState.Receive) {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// AlreadyReceived when the id is in receiveIds, Receive when the qualifying-day count reaches
    /// the row's days. Otherwise it is Recharge for the row GetLianXuNum1 returns as _nextId and
    /// NotReached for every other row. Example: 2 qualifying days and today not qualified, with
    /// _nextId 7 for a days-3 row, give Recharge for 7 and NotReached for a days-4 row.
    /// </summary>
    public HKLianChongHaoLiDefine.LianChongState GetStateById(int _id) {
        if (receiveIds.Contains(_id)) {
            return HKLianChongHaoLiDefine.LianChongState.AlreadyReceived;
        }
        var _nextId = -1;
        var day = GetLianXuNum1(out _nextId);
        var data = DataBaseManager<HKRechargeLianxuHefuManager, table_recharge_lianxu_hefu>.GetInstance().GetDataById(_id);
        if (data.days > day) {
            if (_id == _nextId) {
                return HKLianChongHaoLiDefine.LianChongState.Recharge;
            }
            else {
                return HKLianChongHaoLiDefine.LianChongState.NotReached;
            }
            
        }
        return HKLianChongHaoLiDefine.LianChongState.Receive;
    }
}
