/*
 * Holds the client-side state of four daily gift activities (daily recharge, team recharge, super
 * exchange and every-day big gift) and turns it into per-item status codes for the UI. Each
 * activity has an Init that replaces its data from a full snapshot, an ActivteInit that clears
 * progress and stores a new period (day, start and end time, round), and change or back methods
 * that patch single entries. Every one of these mutations ends by calling that activity's
 * RefreshAll. While in the main city, that refresh asks the open HKUIDailyGiftWindow to redraw the
 * matching panel and tab red dot, then updates the overall red-dot state.
 */
using System.Collections.Generic;
using GameCoreLib;
using UnityEngine;

public class HKDailyGiftDataManager : HKSingletonMonoBehaviour<HKDailyGiftDataManager> {

    #region 每日充值
    /// <summary>
    /// 今日已充值累计金额
    /// </summary>
    public int rechargeDayMoney = 0;
    /// <summary>
    /// 累计充值奖励信息
    /// </summary>
    public Dictionary<int, HKDailyGiftDefine.ReceiveType> rechargeDayDic = new Dictionary<int, HKDailyGiftDefine.ReceiveType>();

    public string rechargeDayStartTime;
    public string rechargeDayEndTime;
    public int rechargeDayDay;
    public int rechargeDayRound;

    #endregion

    #region 团队充值

    public int teamRechargeMoney = 0;
    public int teamRechargeDay = 0;
    public int teamRechargeRound = 0;
    public string teamRechargeStartTime;
    public string teamRechargeEndTime;
    public Dictionary<int, HKTeamRechargeServerModel> teamRechargeDic = new Dictionary<int, HKTeamRechargeServerModel>();
    #endregion

    #region 超值兑换
    public string superExchangeStartTime;
    public string superExchangeEndTime;
    public int superExchangeDay;
    public int superExchangeRound;
    public int round;
    public int round_day;
    public Dictionary<int, int> superExchangeDic = new Dictionary<int, int>();
    /// <summary>
    /// -1 means the cached coin type has not been computed yet; ClearData, SuperExchangeInit and
    /// SuperExchangeActivteInit set it back to -1 so the next read recomputes it.
    /// </summary>
    private int superExchangeChangeRredProperty = -1;
    public int SuperExchangeChangeRredProperty
    {
        get
        {
            // Computed lazily: it takes coin_type of the first super-exchange table row for the
            // current day and round, or 0 when there is none, and that value stays cached until
            // one of the resets above.
            if (superExchangeChangeRredProperty == -1)
            {
                int _day = HKSingletonMonoBehaviour<HKDailyGiftDataManager>.GetInstance().superExchangeDay;
                int _round = HKSingletonMonoBehaviour<HKDailyGiftDataManager>.GetInstance().superExchangeRound;
                table_super_exchange _superData = HKSuperExchangeManager.GetInstance().GetFirstDataByDay(_day, _round);
                if (_superData != null)
                {
                    superExchangeChangeRredProperty = _superData.coin_type;
                }
                else
                {
                    superExchangeChangeRredProperty = 0;
                }
            }
            return superExchangeChangeRredProperty;
        }
    }
    #endregion

    #region 每日大礼
    public List<int> everyDayBigGiftDayList = new List<int>();
    #endregion

    /// <summary>
    /// Resets the fields of all four activities without triggering any UI refresh; round and
    /// round_day are not touched.
    /// </summary>
    public void ClearData()
    {
        rechargeDayMoney = 0;
        rechargeDayDic.Clear();
        rechargeDayStartTime = string.Empty;
        rechargeDayEndTime = string.Empty;
        rechargeDayDay = 0;
        rechargeDayRound = 0;

        teamRechargeMoney = 0;
        teamRechargeDay = 0;
        teamRechargeRound = 0;
        teamRechargeStartTime = string.Empty;
        teamRechargeEndTime = string.Empty;
        teamRechargeDic.Clear();

        superExchangeDic.Clear();
        superExchangeStartTime = string.Empty;
        superExchangeEndTime = string.Empty;
        superExchangeDay = 0;
        superExchangeRound = 0;
        superExchangeChangeRredProperty = -1;

        everyDayBigGiftDayList.Clear();
    }

    #region 每日充值
    /// <summary>
    /// The money is truncated to int (99.9 becomes 99), and the dictionary reference itself is
    /// stored, so later RechargeDayChangeSingle calls modify the caller's dictionary.
    /// </summary>
    public void RechargeDayInit(float _money, Dictionary<int, HKDailyGiftDefine.ReceiveType> _dic)
    {
        rechargeDayMoney = (int)_money;
        rechargeDayDic = _dic;
        RechargeDayRefreshAll();
    }

    /// <summary>
    /// Clearing money and received states first makes every item show as not reached until the next
    /// snapshot or money update arrives.
    /// </summary>
    public void RechargeDayActivteInit(int _day, string _startTime, string _endTime, int _activityLun)
    {
        rechargeDayMoney = 0;
        rechargeDayDic.Clear();
        rechargeDayStartTime = _startTime;
        rechargeDayEndTime = _endTime;
        rechargeDayDay = _day;
        rechargeDayRound = _activityLun;
        RechargeDayRefreshAll();
    }

    /// <summary>
    /// Adds or overwrites the state for one reward id, so repeated calls for the same id are
    /// harmless.
    /// </summary>
    public void RechargeDayChangeSingle(int _id, HKDailyGiftDefine.ReceiveType _type)
    {
        if (rechargeDayDic.ContainsKey(_id))
        {
            rechargeDayDic[_id] = _type;
        }
        else
        {
            rechargeDayDic.Add(_id, _type);
        }
        RechargeDayRefreshAll();
    }

    public void RechargeDayMoneyBack(float _money)
    {
        rechargeDayMoney = (int)_money;
        RechargeDayRefreshAll();
    }

    /// <summary>
    /// Returns 0 when the row's reward is recorded as AlreadyReceived, 1 when today's money is
    /// below the row's level, 2 otherwise. With money 300, level 500 gives 1 and level 300 gives 2
    /// because the comparison is strict; any other ReceiveType counts as not received.
    /// </summary>
    public int RechargeDayTypeById(table_recharge_day _data)
    {
        if (rechargeDayDic.ContainsKey(_data.id) && rechargeDayDic[_data.id] == HKDailyGiftDefine.ReceiveType.AlreadyReceived)
        {
            return 0;
        }
        return rechargeDayMoney < _data.level ? 1 : 2;
    }

    /// <summary>
    /// _showMenuBtn is only passed through to HKDailyGiftRedManager.ShowRed; data-driven callers
    /// use the default false.
    /// </summary>
    public void RechargeDayRefreshAll(bool _showMenuBtn = false)
    {
        RefreshAll(HKModuleDefine.moduleType.RechargeDay, _showMenuBtn);
        RefreshItemRed(HKModuleDefine.moduleType.RechargeDay);
    }
    #endregion

    #region 团队充值

    /// <summary>
    /// Stores the dictionary reference itself, so later progress and received updates write into
    /// the caller's dictionary.
    /// </summary>
    public void TeamRechargeInit(int _money, Dictionary<int, HKTeamRechargeServerModel> _dic)
    {
        teamRechargeMoney = _money;
        teamRechargeDic = _dic;
        TeamRechargeRefreshAll();
    }

    public void TeamRechargeActivteInit(int _day, string _startTime, string _endTime, int _activityLun)
    {
        teamRechargeDay = _day;
        teamRechargeStartTime = _startTime;
        teamRechargeEndTime = _endTime;
        teamRechargeRound = _activityLun;
        teamRechargeMoney = 0;
        teamRechargeDic.Clear();
        TeamRechargeRefreshAll();
    }

    public void TeamRechargeDayMoneyBack(float _money)
    {
        teamRechargeMoney = (int)_money;
        TeamRechargeRefreshAll();
    }

    /// <summary>
    /// Merges a progress update: new ids take the incoming model object, existing ids only get
    /// currNum overwritten so their AlreadyReceived flag survives, and ids absent from _dic are
    /// left as they were.
    /// </summary>
    public void TeamRechargeChangeProgress(Dictionary<int, HKTeamRechargeServerModel> _dic)
    {
        foreach( KeyValuePair<int, HKTeamRechargeServerModel> _item in _dic)
        {
            if(!teamRechargeDic.ContainsKey(_item.Key) )
            {
                teamRechargeDic.Add(_item.Key, _item.Value);
            }
            else
            {
                teamRechargeDic[_item.Key].currNum = _item.Value.currNum;
            }
        }
        TeamRechargeRefreshAll();
    }

    /// <summary>
    /// With no entry yet, a placeholder with zero progress is created so the received state is
    /// still recorded.
    /// </summary>
    public void TeamRechargeChangeReceived(int _id)
    {
        if (!teamRechargeDic.ContainsKey(_id))
        {
            HKTeamRechargeServerModel _model = new HKTeamRechargeServerModel();
            _model.id = _id;
            _model.currNum = 0;
            _model.AlreadyReceived = true;
            teamRechargeDic.Add(_id, _model);
        }
        else
        {
            teamRechargeDic[_id].AlreadyReceived = true;
        }
        TeamRechargeRefreshAll();
    }

    /// <summary>
    /// Returns 0 when received, 1 when the team count currNum is below num or own money is below
    /// get_recharge * rmb_exchange_diamond, and 2 otherwise. If that rate were 10 and get_recharge
    /// 6, money 59 gives 1 and 60 gives 2. Ids with no entry count as not reached.
    /// </summary>
    public int TeamRechargeTypeById(table_team_recharge _data)
    {
        if (teamRechargeDic.ContainsKey(_data.id))
        {
            HKTeamRechargeServerModel _model = teamRechargeDic[_data.id];
            if (_model.AlreadyReceived == true)
                return 0;
            else
                return (_model.currNum < _data.num || teamRechargeMoney < _data.get_recharge * HKGameParam.rmb_exchange_diamond)? 1: 2;
        }
        else
        {
            return 1;
        }
    }

    /// <summary>
    /// A missing id yields a new default model that is not stored, so changes made to it are not
    /// kept.
    /// </summary>
    public HKTeamRechargeServerModel TeamRechargeServeModelById(int _id)
    {
        if(teamRechargeDic.ContainsKey(_id))
        {
            return teamRechargeDic[_id];
        }
        return new HKTeamRechargeServerModel();
    }

    public void TeamRechargeRefreshAll(bool _showMenuBtn = false)
    {
        RefreshAll(HKModuleDefine.moduleType.TeamRecharge, _showMenuBtn);
        RefreshItemRed(HKModuleDefine.moduleType.TeamRecharge);
    }
    #endregion

    #region 超值兑换

    /// <summary>
    /// The dictionary maps an exchange row id to how many times it has been exchanged, and its
    /// reference is stored as given.
    /// </summary>
    public void SuperExchangeInit(Dictionary<int, int> _dic)
    {
        superExchangeDic = _dic;
        SuperExchangeRefreshAll();
        superExchangeChangeRredProperty = -1;
    }

    public void SuperExchangeActivteInit(int _day, string _startTime, string _endTime, int _activityLun)
    {
        // The cache is reset before the refresh so anything reading
        // SuperExchangeChangeRredProperty during it recomputes for the new day and round.
        superExchangeChangeRredProperty = -1;
        superExchangeDic.Clear();
        superExchangeStartTime = _startTime;
        superExchangeEndTime = _endTime;
        superExchangeDay = _day;
        superExchangeRound = _activityLun;
        SuperExchangeRefreshAll();
    }

    /// <summary>
    /// Stores the absolute count for the id, overwriting rather than adding.
    /// </summary>
    public void SuperExchangeChangeSingle(int _id, int _num)
    {
        if (superExchangeDic.ContainsKey(_id))
        {
            superExchangeDic[_id] = _num;
        }
        else
        {
            superExchangeDic.Add(_id, _num);
        }
        SuperExchangeRefreshAll();
    }

    /// <summary>
    /// Checks in priority order: 0 when the count has reached the row's num limit, 1 when the
    /// privilege tequan_type is not verified, 2 when the hero holds less of coin_type than
    /// coin_num, else 3. For num 3 and count 3 the result is 0 whatever the coins; for count 2,
    /// privilege verified, 50 held and coin_num 80, it is 2. A row with no entry never yields 0,
    /// even with num 0.
    /// </summary>
    public int SuperExchangeTypeById(table_super_exchange _data)
    {
        int times = 0;
        #region 今日已兑换
        if (superExchangeDic.ContainsKey(_data.id))
        {
            times = superExchangeDic[_data.id];
        }
        #endregion
        if (superExchangeDic.ContainsKey(_data.id) && times >= _data.num)
        {
            return 0;
        }
        #region 特权开启
        if (HKSuperTequanDataManager.GetInstance().VerifyTeQuanById(_data.tequan_type) == false)
        {
            return 1; ;
        }
        #endregion
        #region 金额不足
        // The hero's property value is truncated to int before the comparison.
        int _hasNum = (int)HKSpritePropertyDefine.GetPropertyByKey(_data.coin_type, HKSpriteManager.GetInstance().Hero.Data);
        if(_hasNum < _data.coin_num )
        {
            return 2;
        }
        #endregion
        return 3;
    }

    /// <summary>
    /// 特权变更刷新超值兑换界面
    /// </summary>
    public void RefreshByTeQuanChange()
    {
        if(CommonTools.IsInMainCity() == false)
        {
            return;
        }
        // Passes true to ShowRed, unlike the data-driven refreshes, which pass false.
        SuperExchangeRefreshAll(true);
    }

    public void SuperExchangeRefreshAll( bool _showMenuBtn = false)
    {
        RefreshAll(HKModuleDefine.moduleType.SuperExchange, _showMenuBtn);
        RefreshItemRed(HKModuleDefine.moduleType.SuperExchange);
    }
    #endregion

    #region 每日大礼
    /// <summary>
    /// The list holds the ids already bought today, and its reference is stored as given.
    /// </summary>
    public void EveryDayBigGiftInit(List<int> _list)
    {
        everyDayBigGiftDayList = _list;
        EveryDayBigGiftRefreshAll();
    }

    /// <summary>
    /// Adds the id only once, then redraws the big-gift panel directly if the window has one,
    /// whichever tab is current and without the main-city check, because RefreshAll only redraws
    /// the tab that is currently shown. The cast expects that panel to be an HKUIEveryDayBigGift.
    /// </summary>
    public void EveryDayBigGiftBuyBack(int _id)
    {
        if( !everyDayBigGiftDayList.Contains( _id ) )
        {
            everyDayBigGiftDayList.Add(_id);
        }
        //主动获取界面进行刷新
        HKUIDailyGiftBase _uiDaily = this.GetBaseByModuleType(HKModuleDefine.moduleType.EveryDayBigGift);
        if (null != _uiDaily)
        {
            ((HKUIEveryDayBigGift)_uiDaily).Refresh();
        }
        EveryDayBigGiftRefreshAll();
    }

    /// <summary>
    /// Returns 1 when the id has been bought, 0 otherwise.
    /// </summary>
    public int EveryDayBigGiftTypeById(int _id)
    {
        if( !everyDayBigGiftDayList.Contains(_id))
        {
            return 0;
        }
        return 1;
    }

    public void EveryDayBigGiftRefreshAll()
    {
        RefreshAll(HKModuleDefine.moduleType.EveryDayBigGift);
        RefreshItemRed(HKModuleDefine.moduleType.EveryDayBigGift);
    }
    #endregion

    #region 主面板刷新
    /// <summary>
    /// Does nothing outside the main city. The window is looked up with false as the second
    /// argument and skipped when null, and it ignores types other than its current tab. ShowRed
    /// still runs when no window is found.
    /// </summary>
    void RefreshAll( HKModuleDefine.moduleType _currType, bool _showMenuBtn = false)
    {
        if (CommonTools.IsInMainCity() == false)
            return;
        HKUIDailyGiftWindow _ui = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIDailyGiftWindow>(HKUIDefine.WindowType.DailyGiftWindow, false);
        if (null != _ui)
        {
            _ui.RefreshAll(_currType);
        }
        HKDailyGiftRedManager.ShowRed(_showMenuBtn);
    }

    /// <summary>
    /// Returns null when the window is not found or has no panel of that type.
    /// </summary>
    HKUIDailyGiftBase GetBaseByModuleType(HKModuleDefine.moduleType _currType)
    {
        HKUIDailyGiftWindow _ui = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIDailyGiftWindow>(HKUIDefine.WindowType.DailyGiftWindow, false);
        if (null == _ui)
            return null;
        return _ui.GetBaseByModuleType(_currType);
    }

    /// <summary>
    /// Unlike RefreshAll this has no main-city check; it only updates the tab's red dot when the
    /// window is found.
    /// </summary>
    void RefreshItemRed(HKModuleDefine.moduleType _currType)
    {
        HKUIDailyGiftWindow _ui = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIDailyGiftWindow>(HKUIDefine.WindowType.DailyGiftWindow, false);
        if (null != _ui)
        {
            _ui.ItemShowRed(_currType);
        }
    }
    #endregion
}
