/*
 * Keeps the client's activity state in one singleton. Server activity lists are sorted by type
 * into welfare, rebate and download dictionaries, and allDataDict indexes every entry by
 * welfare_type so later tip and progress updates can find it. SingleTabDataDict holds per-entry
 * welfare records; they feed the tab lists and a coroutine timer that wakes when the next timed
 * entry runs out. A recommend-window queue is parsed on first use from a game parameter, filtered
 * by module, hero level and VIP level, and shown one window at a time as each is closed. The
 * second class holds one configured welfare row and parses its reward string.
 */
using ElnoDex;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Unity singleton component. Every coroutine here runs on this one component, so any
/// StopAllCoroutines call cancels both the activity timer and any pending recommend-window delay.
/// </summary>
public class HKActivityDataManager : HKSingletonMonoBehaviour<HKActivityDataManager>
{
    //  封装全部的活动数据

    /*******************************/
    /// key  活动Id   value  活动数据
    public Dictionary<int,HKActivity3DModelVo> Carnival3DModelData = new Dictionary<int, HKActivity3DModelVo>();
    //全部的活动数据
    public Dictionary<int, HKActivityData> allDataDict = new Dictionary<int, HKActivityData>();
    //主功能tab 活动数据
    public Dictionary<int, HKWelfareData> SingleTabDataDict = new Dictionary<int, HKWelfareData>();

    /// key  活动Id   value  活动数据
    public Dictionary<int, HKActivityData> downloadResourceDict = new Dictionary<int, HKActivityData>();

    /***以tab栏分**********/
    public Dictionary<int, HKActivityData> welfareDict = new Dictionary<int, HKActivityData>();

    public Dictionary<int, HKActivityData> fanliDict = new Dictionary<int, HKActivityData>();

    public Dictionary<int, HKWelfareData> welfareData = new Dictionary<int, HKWelfareData>();

    public int Carnival_ToDay;

    //活动的有效期
    public long Carnival_Validity_Time;

    //狂欢活动时间轴的时间
    public long Carnival_validity_mark;

    public bool Carnival_isOpen;

    public bool innerAD_isOpen;

    public int chongzhi_now;

    public int chongzhi_max;

    //限时商店的开启结束时间
    public int limitTimeShopValidityTime;

    //限时商店的时间戳
    public float limitTimeShopTimeMark;

    //限时商店是否开启
    public bool LimitTimeShopIsOpen;

    /// <summary>
    /// 是否开启了FaceBook登录
    /// </summary>
    public bool FaceBookIsOpen;

    //  好评通道开启标识
    public bool HaoPingIsOpen;

    /// <summary>
    /// 是否获取了推荐窗口列表
    /// </summary>
    public bool recommendWinInit;

    //推荐窗口的集合
    public List<HKUIDefine.WindowType> recommendWinList = new List<HKUIDefine.WindowType>();
    public Dictionary<HKUIDefine.WindowType, string> recommendWinParamDic = new Dictionary<HKUIDefine.WindowType, string>();
    public GrowupFundVo growupFund;

    /// <summary>
    /// Waits until the soonest timed entry should finish, refreshes the city tips, then schedules
    /// the next wait through CheckOnLineTime.
    /// </summary>
    private IEnumerator DelayRefresh(float _delayTime)
    {
        yield return new WaitForSeconds(_delayTime);
        HKCityMainManager.GetInstance().CheckActivityShowTip();
        CheckOnLineTime();
    }

    /// <summary>
    /// 活动时间轴
    /// </summary>
    public void CheckOnLineTime()
    {
        // Cancels an already scheduled DelayRefresh so only one timer is pending, and stops every
        // other coroutine on this component as well.
        StopAllCoroutines();
        float minTimer = 0;
        List<HKWelfareData> _singleList = SingleTabDataDict.Values.ToList();
        for (int i = 0; i < _singleList.Count; i++)
        {
            HKWelfareData _wData = _singleList[i];
            // Only style 3 entries count, and only while they are neither complete nor claimable.
            if (_wData.style == 3 && !_wData.isComplete && !_wData.canGetReward())
            {
                // Elapsed time is the stored progress plus the time since timeMark. Example:
                // Progress 100, timeMark 50, Time.time 250 gives 300 elapsed; with value 600,
                // _remain is 300 seconds.
                double _temp = _wData.Progress + Time.time - _wData.timeMark;
                float _remain = (float)_wData.value - (float)_temp;
                // minTimer holds the smallest positive remaining time (value minus elapsed).
                // Zero means nothing has been picked yet.
                if (_remain > 0 && (minTimer == 0 || minTimer > _remain))
                {
                    minTimer = _remain;
                }
            }
        }
        // If no entry has time left, no timer is started, and checking stops until CheckOnLineTime
        // is called again.
        if (minTimer > 0)
        {
            StartCoroutine(DelayRefresh(minTimer));
        }
    }

    /// <summary>
    /// 第一次初始化活动数据
    /// </summary>
    /// <param name="tempList"></param>
    public void Init(List<HKActivityData> tempList)
    {
        // allDataDict, welfareDict and fanliDict are rebuilt from scratch, but
        // downloadResourceDict is not, so its entries whose keys are missing from tempList
        // survive.
        allDataDict = new Dictionary<int, HKActivityData>();
        welfareDict = new Dictionary<int, HKActivityData>();
        fanliDict = new Dictionary<int, HKActivityData>();
        for (int j = 0; j < tempList.Count; j++)
        {
            var _data = tempList[j];
            // Type 1 is welfare, 2 is rebate and 3 is resource download. Any other type is stored
            // only in allDataDict.
            if (_data.type == 1)
            {
                //福利数据
                if (welfareDict.ContainsKey(_data.welfare_type))
                {
                    welfareDict.Remove(_data.welfare_type);
                }
                welfareDict.Add(_data.welfare_type, _data);
            }
            else if (_data.type == 2)
            {
                //返利数据
                if (fanliDict.ContainsKey(_data.welfare_type))
                {
                    fanliDict.Remove(_data.welfare_type);
                }
                fanliDict.Add(_data.welfare_type, _data);
            }
            else if (_data.type == 3)
            {
                //下载游戏资源数据
                if (downloadResourceDict.ContainsKey(_data.welfare_type))
                {
                    downloadResourceDict.Remove(_data.welfare_type);
                }
                downloadResourceDict.Add(_data.welfare_type, _data);
            }
            // The per-type dictionaries replace a repeated welfare_type, but Add here throws
            // ArgumentException if tempList holds the same welfare_type twice.
            allDataDict.Add(_data.welfare_type, _data);
        }
        // Re-initialises the activity window only if it is already open and visible.
        var _window = HKUIManager.GetInstance().GetWindow<HKActivityWindow>(HKUIDefine.WindowType.ActivityWindow, false);
        if (_window != null && _window.gameObject.activeInHierarchy)
        {
            _window.Init();
        }
    }
    /// <summary>
    /// 退出登录时调用
    /// </summary>
    public void ClearData()
    {
        // Logout reset. allDataDict, fanliDict, downloadResourceDict and SingleTabDataDict keep
        // their contents. Clearing recommendWinInit makes the next GetRecommendWinList parse again
        // for the new hero.
        recommendWinInit = false;
        innerAD_isOpen = false;
        LimitTimeShopIsOpen = false;
        FaceBookIsOpen = false;
        recommendWinList.Clear();
        recommendWinParamDic.Clear();
        welfareDict.Clear();
        StopAllCoroutines();
    }

    /// <summary>
    /// 狂欢模型
    /// </summary>
    public HKActivity3DModelVo GetCarnival3DModelVo(int task_daily_id)
    {
        if (Carnival3DModelData.ContainsKey(task_daily_id))
        {
            return Carnival3DModelData[task_daily_id];
        }
        return null;
    }

    /// <summary>
    /// 添加推荐界面
    /// </summary>
    /// <param name="closedWin"></param>
    public void ShowRecommendWin(HKUIDefine.WindowType closedWin)
    {
        //先从推荐界面列表删除关掉的窗口
        var _list = GetRecommendWinList();
        // The window just closed is dropped from the queue, together with its parameter, before
        // the next one is picked.
        if (_list.Count > 0 && _list.Contains(closedWin))
        {
            _list.Remove(closedWin);
            RemoveRecommendWinParam(closedWin);
        }
        // Once the queue is empty, the city lock is released and nothing more opens.
        if (_list.Count == 0)
        {
            HKCityMainManager.safeLocl = false;
            return;
        }
        //当本次要打开的推荐界面是福利界面，则打开活动窗口
        if (_list[0] == HKUIDefine.WindowType.WelfareWindow)
        {
            //福利和活动共用一个窗口
            StartCoroutine(DelayShowRecommendWin(HKUIDefine.WindowType.ActivityWindow));
            return;
        }
        StartCoroutine(DelayShowRecommendWin(_list[0]));
    }

    private IEnumerator DelayShowRecommendWin(HKUIDefine.WindowType win)
    {
        // The city stays locked from the call until the next frame, when the window is opened.
        HKCityMainManager.safeLocl = true;

        // Yielding 0 waits one frame before the window is opened.
        yield return 0;

        HKCityMainManager.safeLocl = false;
        // The recharge menu is not opened directly; a recharge info request is sent instead.
        if (win == HKUIDefine.WindowType.RechargeMenuWindow)
        {
            HKRequestManager.getInstance().reqRechargeInfo();
        }
        else
        {
            HKUIManager.GetInstance().OpenWindow(win, false);
        }
    }

    /// <summary>
    /// 得到推荐窗口的集合
    /// </summary>
    /// <returns></returns>
    public List<HKUIDefine.WindowType> GetRecommendWinList()
    {
        // Parses on the first call only. Later calls return the same live list, which
        // ShowRecommendWin changes in place.
        if (!recommendWinInit)
        {
            ParseRecommendWin();
            recommendWinInit = true;
        }
        return recommendWinList;
    }

    /// <summary>
    /// 战力进阶礼包处理
    /// </summary>
    public void CheckShowMountAD()
    {
    }
     

    /// <summary>
    /// 解析推荐窗口的字段
    ///     Param1： type1|开启的模块编号|level1|vip1 ...
    /// </summary>
    public void ParseRecommendWin()
    {

        recommendWinList.Clear();
        recommendWinParamDic.Clear();
        //获取总串
        string _temp = HKGameParam.open_recommend_win;

        //验证字符串
        if (string.IsNullOrEmpty(_temp))
        {
            return;
        }
        //分割字符串
        string[] _list = _temp.Split(new char[] { '|' });
        if (_list.Length == 0)
        {
            return;
        }
        //获取玩家的等级和vip等级
        int _heroLevel = HKSpriteManager.GetInstance().Hero.Data.level;
        int _vipLevel = HKSpriteManager.GetInstance().Hero.Data.VipLevel;
        for (int i = 0; i < _list.Length; i++)
        {
            string _val = _list[i];
            //验证
            if (string.IsNullOrEmpty(_val))
            {
                continue;
            }
            string[] _value = _list[i].Split(new char[] { '#' });
            // Entries with fewer than four fields are skipped.
            if (_value.Length < 4)
            {
                continue;
            }

            int _windowType;
            int _moduleType;

            // An entry whose window or module id is not an integer is skipped.
            if (int.TryParse(_value[0], out _windowType)
             && int.TryParse(_value[1], out _moduleType)) //解析出数值
            {
                //判断开启的模块是否开启
                if (!HKModuleOpenDataManager.GetInstance().IsOpen((HKModuleDefine.moduleType)_moduleType))
                {
                    continue;
                }

                string[] _levelArr = _value[2].Split(new char[] { '-' });
                string[] _vipArr = _value[3].Split(new char[] { '-' });
                // Each range must be exactly "low-high". A single value such as "10" skips the
                // entry.
                if (_levelArr.Length != 2 || _vipArr.Length != 2)
                {
                    continue;
                }
                //判断等级
                if (int.Parse(_levelArr[0]) <= _heroLevel && int.Parse(_levelArr[1]) >= _heroLevel)
                {
                    if (int.Parse(_vipArr[0]) <= _vipLevel && int.Parse(_vipArr[1]) >=
                        _vipLevel) //那么符合条件 
                    {
                        recommendWinList.Add((HKUIDefine.WindowType)_windowType);
                        // A parameter is kept only when there are exactly five fields; entries
                        // with six or more are queued without one. Adding a second parameter for
                        // the same window type throws.
                        if (_value.Length == 5)
                        {
                            recommendWinParamDic.Add((HKUIDefine.WindowType)_windowType, _value[4]);
                        }
                    }
                }
            }
        }
        CheckShowMountAD();
    }

    /// <summary>
    /// 获取所有这一类的活动
    /// </summary>
    public Dictionary<int, HKActivityData> getActivityListByType(int type)
    {
        //福利
        if (type == 1)
        {
            return welfareDict;
        }
        else if (type == 2)
        {
            return fanliDict;
        }
        else if (type == 3)
        {
            return downloadResourceDict;
        }
        return null;
    }
    /// <summary>
    /// 第一个tab 数据
    /// </summary>
    /// <returns></returns>
    public List<HKWelfareData> GetSingleData()
    {
        return SingleTabDataDict.Values.ToList();
    }

    /// <summary>
    /// 更加福利种类得到对应福利数据
    /// </summary>
    /// <param name="subType">对应类别</param>
    public List<HKWelfareData> GetActivityListBySubType(int subType)
    {
        List<HKWelfareData> _list = new List<HKWelfareData>();
        if (allDataDict == null)
        {
            HKDebug.Error("福利/活动 进度更新. / 尚未收到初始化");
            return null;
        }

        // Filters the per-entry records in SingleTabDataDict, not allDataDict.
        List<HKWelfareData> _singleList = SingleTabDataDict.Values.ToList();
        for (int i = 0; i < _singleList.Count; i++)
        {
            if (_singleList[i].welfare_type == subType)
            {
                _list.Add(_singleList[i]);
            }
        }
        //进入窗口的优先级
        //1可领取2未领取3已领取
        //配表id从小到大
        _list = _list.OrderBy(l => l.id)
            .OrderBy(l => l.isComplete)
            .OrderByDescending(l => l.canGetReward()).ToList();

        return _list;
    }

    /// <summary>
    /// 检测某种类别的记录领取数据
    /// </summary>
    public bool GetFundBuyState(int subType)
    {
        // Returns true only when no record of this subtype is claimable or complete. An empty list
        // also gives true.
        List<HKWelfareData> _list = GetActivityListBySubType(subType);
        for (int i = 0; i < _list.Count; i++)
        {
            if (_list[i].canGetReward() || _list[i].isComplete)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// 更新小红点的状态
    /// </summary>
    /// <param name="tempList">活动状态</param>
    public void UpdateTabTip(List<HKActivityData> tempList)
    {
        if (allDataDict == null)
        {
            HKDebug.Error("福利/活动 进度更新. / 尚未收到初始化");
            return;
        }
        // Only showTip is copied onto the stored entry. Null entries and welfare_type values never
        // seen in Init are ignored.
        for (int i = 0; i < tempList.Count; i++)
        {
            HKActivityData _temp = tempList[i];
            if (_temp !=  null && allDataDict.ContainsKey(_temp.welfare_type))
            {
                HKActivityData _modify = allDataDict[_temp.welfare_type];
                _modify.showTip = _temp.showTip;
            }
        }

        RefreshData();
    }

    /// <summary>
    /// 刷新界面上进度的内容
    ///  1.首次收到活动数据时，全量更新
    ///  2.达到某个条件后增量更新
    /// </summary>
    public void UpdatePorgress(List<HKActivityData> tempList)
    {

        if (allDataDict == null)
        {
            HKDebug.Error("福利/活动 进度更新. / 尚未收到初始化");
            return;
        }
        // Like UpdateTabTip, this copies only showTip onto entries already known from Init, then
        // refreshes the open window.
        for (int i = 0; i < tempList.Count; i++)
        {
            HKActivityData _temp = tempList[i];
            if (_temp !=  null && allDataDict.ContainsKey(_temp.welfare_type))
            {
                HKActivityData _modify = allDataDict[_temp.welfare_type];
                _modify.showTip = _temp.showTip;
            }
        }

        RefreshData();
    }

    /// <summary>
    /// Re-initialises the activity window only when it exists and is active, so updates received
    /// while it is closed change only the stored data.
    /// </summary>
    public void RefreshData()
    {
        var _window = HKUIManager.GetInstance().GetWindow<HKActivityWindow>(HKUIDefine.WindowType.ActivityWindow, false);
        if (_window != null && _window.gameObject.activeInHierarchy)
        {
            _window.Init();
        }
    }

    public bool IsOpen_Welfare()
    {
        if (welfareDict != null && welfareDict.Count > 0)
        {
            return true;
        }
        return false;
    }

    public bool IsOpen_LimitTimeShop()
    {
        //限时商店特殊逻辑 不算在福利标识内
        return LimitTimeShopIsOpen;
    }

    public bool IsOpen_Fanli()
    {
        if (fanliDict != null && fanliDict.Count > 0)
        {
            return true;
        }
        return false;
    }

    public bool IsOpen_DownloadResource()
    {
        // Download rewards are offered only on Android and in the Windows editor.
        if (Application.platform != RuntimePlatform.Android && Application.platform != RuntimePlatform.WindowsEditor)
        {
            return false;
        }
        if (downloadResourceDict != null && downloadResourceDict.Count > 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Removes the entry from the download and all-data dictionaries only. Welfare and rebate
    /// entries with that welfare_type stay.
    /// </summary>
    public void RemoveData(int welfare_type)
    {
        if (downloadResourceDict != null && downloadResourceDict.ContainsKey(welfare_type))
        {
            downloadResourceDict.Remove(welfare_type);
        }
        if (allDataDict != null && allDataDict.ContainsKey(welfare_type))
        {
            allDataDict.Remove(welfare_type);
        }
    }

    public bool IsOpen_FaceBook()
    {
        // Depends only on HKGameParam.isIosTiShen; FaceBookIsOpen is not read here.
        if (HKGameParam.isIosTiShen)
        {
            return false;
        }
        return true;
    }

    public void SetFaceBookActive(bool _active)
    {
        FaceBookIsOpen = _active;
        // Tells the menu window to refresh its FaceBook button state after the flag changes.
        CatLib.App.Make<ElnoDex.IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.Globle_MenuWindow_Refresh_Btn_State_Event, HKModuleDefine.moduleType.FaceBook);
    }

    public bool IsOpen_HaoPing()
    {
        return HaoPingIsOpen;
    }

    /// <summary>
    /// Stores the flag without raising any event, unlike SetFaceBookActive.
    /// </summary>
    public void SetHaoPingActive(bool _active)
    {
        if (HaoPingIsOpen == _active)
            return;
        HaoPingIsOpen = _active;
        return;
    }

    public void RemoveRecommendWinParam(HKUIDefine.WindowType _winType)
    {
        if (recommendWinParamDic.ContainsKey(_winType))
        {
            recommendWinParamDic.Remove(_winType);
        }
    }
}

/// <summary>
/// One configured welfare row. value is not serialised; a "value" field arriving through
/// CompatibleLocalFiled is kept in strValue instead.
/// </summary>
[Serializable]
public class welfareData : HKDataModelInterface
{
    public int id;
    public int type;
    public int welfare_type;
    public string name;
    public string activity_desc;
    public string strValue;
    [NonSerialized]
    public long value;
    public string content_desc;
    public string content_desc_i18n;
    public int add_gold;
    public int add_diamond;
    public int add_sp;
    public string add_goods;
    public string time;
    public int time_type;
    public string show_time;
    public int style;
    public string pic1;
    public string pic2;

    /// <summary>
    /// Parsed from add_goods by SetLocalData and keyed by each item's third field. It is not
    /// serialised, so it must be rebuilt after loading.
    /// </summary>
    [NonSerialized]public Dictionary<int, List<KeyValuePair<int, int>>> local_add_goods = new Dictionary<int, List<KeyValuePair<int, int>>>();

    public void SetLocalData()
    {
        AnalysisAllLocalData();
    }
    private void AnalysisAllLocalData()
    {
        HKDebug.Log("解析任务数据 taskid = " + id, "g");
        AnalysisData(local_add_goods, add_goods);
    }
    /// <summary>
    /// Items are separated by '#' and fields by '|', as first|second|group. Example:
    /// "1001|5|2#1002|3|2#20|1|1" gives {2: [(1001,5),(1002,3)], 1: [(20,1)]}. The dictionary is
    /// cleared first, so repeated calls do not pile up items.
    /// </summary>
    private void AnalysisData(Dictionary<int, List<KeyValuePair<int, int>>> _dic,string _string)
    {
        _dic.Clear();
        string _temp = _string;
        if (!string.IsNullOrEmpty(_temp))
        {
            string[] _stringsOne = _temp.Split(new char[] { '#' });
            for (int i = 0; i < _stringsOne.Length; i++)
            {
                string[] _stringsTwo = _stringsOne[i].Split(new char[] { '|' });
                // An item with fewer than three fields throws IndexOutOfRangeException, and
                // non-numeric fields throw FormatException.
                int _type = int.Parse(_stringsTwo[2]);
                List<KeyValuePair<int, int>> _tempList;
                if (_dic.TryGetValue(_type, out _tempList))
                {
                    KeyValuePair<int, int> _str = new KeyValuePair<int, int>(int.Parse(_stringsTwo[0]), int.Parse(_stringsTwo[1]));
                    _tempList.Add(_str);
                }
                else
                {
                    _tempList = new List<KeyValuePair<int, int>>();
                    KeyValuePair<int, int> _str = new KeyValuePair<int, int>(int.Parse(_stringsTwo[0]), int.Parse(_stringsTwo[1]));
                    _tempList.Add(_str);
                    _dic.Add(_type, _tempList);
                }
            }
        }
    }
    /// <summary>
    /// The data-model primary key is simply the row id.
    /// </summary>
    public int PRIMARY_KEY
    {
        get
        {
            return id;
        }
        set
        {
            id = value;
        }
    }

    private int _ProtocolKey;
    public int ASSIST_KEY
    {
        get
        {
            return _ProtocolKey;
        }
        set
        {
            _ProtocolKey = value;
        }
    }

    /// <summary>
    /// Built from id on each read; assigned values are discarded.
    /// </summary>
    public string LUID
    {
        get
        {
            return id.ToString();
        }
        set
        {
        }
    }

    /// <summary>
    /// Stores a "value" field as text in strValue and ignores every other field name. It returns
    /// false in every case.
    /// </summary>
    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        if (_filedName == "value")
        {
            strValue = _fieldValue.ToString();
        }
        return false;
    }
}
