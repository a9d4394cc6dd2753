/*
 * Holds the seven-day target tables in memory and answers the UI's questions about them. Rows
 * arrive one at a time through the two Load methods: they wrap each row in an item object and
 * index it by id and by a "round_day" string key, and aim rows also fill a per-day map of tab
 * labels. Server updates then change state or progress by id. Because the id maps and the day
 * lists share the same item objects, those changes show up in day lookups. Red-dot queries combine
 * currRound, hasPassedDayNum, item states, the diamond count and a per-day block list.
 */
using CatLib;
using ElnoDex;
using System;
using System.Collections.Generic;

public class HKSevenDayTargetDataManager : HKSingletonMonoBehaviour<HKSevenDayTargetDataManager>
{
    /// <summary>
    /// Highest round seen among loaded aim rows. It stays 0 until the first aim row is loaded; shop
    /// rows never raise it.
    /// </summary>
    private int maxRound;
    // 七日防御和奖励列表 Key为Id
    private Dictionary<int, HKSevenDayTargetRewardDataItem> allTargetRewardDatas = new Dictionary<int, HKSevenDayTargetRewardDataItem>();

    /// <summary>
    /// 七日防御和奖励列表 
    /// Key为 round(轮次)_day(第几天)  
    /// Value为list
    /// </summary>
    private Dictionary<string, List<HKSevenDayTargetRewardDataItem>> targetRewardsDicDayId = new Dictionary<string, List<HKSevenDayTargetRewardDataItem>>();

    /// <summary>
    /// 节点详情
    /// </summary>
    private Dictionary<int, HKSevenDayTargetTopTabInfoItem> targetTopTabInfo = new Dictionary<int, HKSevenDayTargetTopTabInfoItem>();

    /// <summary>
    ///  七日限时抢购列表 Key为Id
    /// </summary>
    private Dictionary<int, HKSevenDayTargetLimitShopDataItem> allShopItemDatas = new Dictionary<int, HKSevenDayTargetLimitShopDataItem>();

    /// <summary>
    /// 七日限时抢购列表 
    /// Key为 round(轮次)_day(第几天)  
    /// Value为list
    /// </summary>
    private Dictionary<string, List<HKSevenDayTargetLimitShopDataItem>> shopItemsDicDayId = new Dictionary<string, List<HKSevenDayTargetLimitShopDataItem>>();

    // 屏蔽限时抢购红点的第几天
    private List<int> blockLimitShopList = new List<int>();

    /// <summary>
    /// Round used to build every lookup key in the Get methods. With the starting value 1000, keys
    /// look like "1000_3", and IsModuleOpen is true only if some loaded aim row has a round of 1000
    /// or more.
    /// </summary>
    public int currRound = 1000;
    // 经历了的天数
    private int hasPassedDayNum = 1000;

    // 经历了的天数
    public int HasPassedDayNum
    {
        get { return hasPassedDayNum; }
        set { hasPassedDayNum = value; }
    }

    // 发生时间戳
    private int lastTime = 12000012;

    public int LastTime
    {
        get { return lastTime; }
        set { lastTime = value; }
    }

    // 天数起始时间
    private DateTime receivedTime = DateTime.Now;

    public DateTime ReceivedTime
    {
        get { return receivedTime; }
        set { receivedTime = value; }
    }

    public bool IsModuleOpen
    {
        // Open while the current round is within the loaded rounds: if rows for rounds 1 and 2 are
        // loaded, maxRound is 2, so round 3 closes the module.
        get { return currRound <= maxRound; }
    }
    #region Other
    /// <summary>
    /// Per aim row, in order: raise maxRound if needed, wrap the row, append it to its round_day
    /// list, register it by id, then record its page label under its day. For example, round 1 with
    /// day_create 3 goes into the list under "1_3".
    /// </summary>
    public void LoadSevenDayAimDataDeal(table_sevenday_aim _data)
    {
        if (_data == null)
            return;

        if (_data.round > maxRound)
            maxRound = _data.round;

        HKSevenDayTargetRewardDataItem dataItem = new HKSevenDayTargetRewardDataItem(_data);

        if (dataItem != null)
        {       
            // 保存文件对应的本地数据
            string _key = string.Format("{0}_{1}", _data.round, dataItem.Day);
            if (!targetRewardsDicDayId.ContainsKey(_key))
            {
                List<HKSevenDayTargetRewardDataItem> list = new List<HKSevenDayTargetRewardDataItem>();
                targetRewardsDicDayId.Add(_key, list);
            }
            targetRewardsDicDayId[_key].Add(dataItem);
            // If an id repeats, the second item is still appended to the day list but the id map
            // keeps the first one, so later state and progress updates reach only the first.
            if (!allTargetRewardDatas.ContainsKey(dataItem.Id))
            {
                allTargetRewardDatas.Add(dataItem.Id, dataItem);
            }
        }

        // Tab info is keyed by day alone, not by round, so rows from different rounds share one
        // entry per day. The first label name stored for a page_lable_type wins.
        if(!targetTopTabInfo.ContainsKey(_data.day_create))
        {
            targetTopTabInfo.Add(_data.day_create, new HKSevenDayTargetTopTabInfoItem(_data.day_create));
        }

        if (!targetTopTabInfo[_data.day_create].TopTabNameInfo.ContainsKey(_data.page_lable_type))
        {
            targetTopTabInfo[_data.day_create].TopTabNameInfo.Add(_data.page_lable_type, _data.page_lable_name_i18n);
        }
        
    }

    /// <summary>
    /// Uses the same round_day keying as the aim rows, but with the row's day_create.
    /// Dictionary.Add throws ArgumentException on a repeated id, and by then the item has already
    /// been appended to the day list.
    /// </summary>
    public void LoadShopSevenDayDataDeal(table_shop_sevenday _data)
    {
        if (_data == null)
            return;

        HKSevenDayTargetLimitShopDataItem dataItem = new HKSevenDayTargetLimitShopDataItem(_data);

        if (dataItem != null)
        {
            // 保存文件对应的本地数据
            string _key = string.Format("{0}_{1}", _data.round, dataItem.Data.day_create);
            if (!shopItemsDicDayId.ContainsKey(_key))
            {
                List<HKSevenDayTargetLimitShopDataItem> list = new List<HKSevenDayTargetLimitShopDataItem>();
                shopItemsDicDayId.Add(_key, list);
            }
            shopItemsDicDayId[_key].Add(dataItem);

            allShopItemDatas.Add(dataItem.Id, dataItem);
        }
    }

    #region Get Data
    /// <summary>
    /// Returns the first item loaded for the current round and this day, in load order, or null if
    /// there is none.
    /// </summary>
    public HKSevenDayTargetRewardDataItem GetTargetRewardDataByDay(int _day)
    {
        // Key为 round(轮次)_day(第几天)  
        string _key = string.Format("{0}_{1}", currRound, _day);
        if (targetRewardsDicDayId.ContainsKey(_key))
        {
            List<HKSevenDayTargetRewardDataItem> dataItems = targetRewardsDicDayId[_key];
            if (dataItems.Count > 0)
            {
                return dataItems[0];
            }
        }
        return null;
    }

    /// <summary>
    /// Filters the day's items by page_lable_type into a new list, so callers may change the result
    /// without touching the stored data.
    /// </summary>
    public List<HKSevenDayTargetRewardDataItem> GetTargetRewardDatasByDayAndType(int _day,int _type)
    {
        List<HKSevenDayTargetRewardDataItem> dataItems = new List<HKSevenDayTargetRewardDataItem>();
        // Key为 round(轮次)_day(第几天)  
        string _key = string.Format("{0}_{1}", currRound, _day);
        if (targetRewardsDicDayId.ContainsKey(_key))
        {
            for (int i = 0; i < targetRewardsDicDayId[_key].Count; i++)
            {
                if (targetRewardsDicDayId[_key][i].Data.page_lable_type == _type)
                {
                    dataItems.Add(targetRewardsDicDayId[_key][i]);
                }
            }
        }

        // Orders the items by State enum value first, then by ascending Id.
        dataItems.Sort(new HKSevenDayTargetDataCompare());

        return dataItems;
    }

    /// <summary>
    /// When the key exists, this returns the stored list itself, so changes made by the caller
    /// alter the manager's data. Otherwise it returns a fresh empty list.
    /// </summary>
    public List<HKSevenDayTargetLimitShopDataItem> GetTargetLimitShopDatasByDay(int _day)
    {
        List<HKSevenDayTargetLimitShopDataItem> dataItems = new List<HKSevenDayTargetLimitShopDataItem>();

        // Key为 round(轮次)_day(第几天)  
        string _key = string.Format("{0}_{1}", currRound, _day);
        if (shopItemsDicDayId.ContainsKey(_key))
        {
            return shopItemsDicDayId[_key];
        }
        return dataItems;
    }
    #endregion
    #region State Change
    /// <summary>
    /// State has to be applied before progress, because progress for single-step items is derived
    /// from the state just set.
    /// </summary>
    public void UpdateTargetRewardItemDataById(int _id, int _state, int _progress)
    {
        UpdateTargetRewardItemStateById(_id, _state);
        UpdateTargetRewardItemProgressById(_id, _progress);

    }
    
    public void UpdateTargetRewardItemStateById(int _id, int _state)
    {
        if(allTargetRewardDatas.ContainsKey(_id))
        {
            allTargetRewardDatas[_id].SetState(_state);
        }
    }
    
    /// <summary>
    /// Unknown ids are ignored. For has_speed == 1 the passed progress is ignored: it becomes 0
    /// while NoComplete and 1 otherwise, matching the maxValue of 1 set by SetMaxValue. For
    /// example, state Complete gives progress 1 of 1.
    /// </summary>
    public void UpdateTargetRewardItemProgressById(int _id, int _progress)
    {
        if (allTargetRewardDatas.ContainsKey(_id))
        {
            if (allTargetRewardDatas[_id].Data.has_speed == 1)
            {
                // 单步计数的
                // 未完成
                if (allTargetRewardDatas[_id].State == SevenDayTargetRewardState.NoComplete)
                {
                    allTargetRewardDatas[_id].Progress = 0;
                }
                else
                {
                    // 已完成和已领取都是满额
                    allTargetRewardDatas[_id].Progress = 1;
                }
            }
            else
            {
                // 正常的
                allTargetRewardDatas[_id].Progress = _progress;
            }
        }
    }

    /// <summary>
    /// Unknown ids are ignored; the int is mapped to a buy state by the item's SetState.
    /// </summary>
    public void UpdateShopItemState(int _id, int _state)
    {
        if (allShopItemDatas.ContainsKey(_id))
        {
            allShopItemDatas[_id].SetState(_state);
        }
    }
    #endregion

    /// <summary>
    /// 添加点击限时抢购时不再显示红点的
    /// </summary>
    /// <param name="_dayNum"></param>
    public void AddLimitShopCannotShowRedDot(int _dayNum)
    {
        if (!blockLimitShopList.Contains(_dayNum))
        {
            blockLimitShopList.Add(_dayNum);
        }
    }


    /// <summary>
    /// 判断某一天某一类型的项,是否有红点
    /// </summary>
    /// <param name="_day">第几天</param>
    /// <param name="_typeIndex">类型</param>
    /// <returns></returns>
    public bool GetDayTypeItemCanShowRed(int _day, int _typeIndex)
    {
        //如果该天还没开启
        if (_day > hasPassedDayNum)
        {
            return false;
        }

        if (_typeIndex == 1 || _typeIndex == 2 || _typeIndex ==3)
        {// 可以进行显示红点的内容
            // 获取该天该类型的数据
            List<HKSevenDayTargetRewardDataItem> detailList = GetTargetRewardDatasByDayAndType(_day, _typeIndex);
            for (int i = 0; i < detailList.Count; i++)
            {
                if (detailList[i].State == SevenDayTargetRewardState.Complete)
                {
                    return true;
                }
            }
        }
        else if (_typeIndex == 4)
        {
            if (blockLimitShopList.Contains(_day))
            {
                return false;
            }
            List<HKSevenDayTargetLimitShopDataItem> shopList = GetTargetLimitShopDatasByDay(_day);
            for (int i = 0; i < shopList.Count; i++)
            {
                // The diamond count is read again for each item. For example, 120 diamonds against
                // an unbought item with price_discount 100 gives true.
                if (shopList[i].BuyState != SevenDayTargetLimitShopState.Buyed &&
                     CommonTools.GetHaveNum(HKTreaSureDefine.TreaSureType.Diamond) >= shopList[i].Data.price_discount)
                {
                    return true;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// 获得第几天的tab红点状态
    /// </summary>
    /// <param name="_day"></param>
    /// <returns></returns>
    public bool GetDayTabItemCanShowRed(int _day)
    {
        //如果该天还没开启
        if (_day > hasPassedDayNum)
        {
            return false;
        }

        if(GetDayTypeItemCanShowRed(_day,1))
        {
            return true;
        }

        if (GetDayTypeItemCanShowRed(_day, 2))
        {
            return true;
        }

        if (GetDayTypeItemCanShowRed(_day, 3))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// 获得页签数据
    /// </summary>
    /// <param name="_day"></param>
    /// <returns></returns>
    public HKSevenDayTargetTopTabInfoItem GetTopTabInfoByDay(int _day)
    {
        if(targetTopTabInfo.ContainsKey(_day))
        {
            return targetTopTabInfo[_day];
        }
        return null;
    }

    /// <summary>
    /// 刷新菜单栏中开启的模块
    /// </summary>
    public void RefershMenuOpenModule()
    {
        // Broadcasts the menu refresh as a global event with a null payload; any listener decides
        // what to redraw.
        App.Make<IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.Globle_MenuWindow_Refresh_Btn_State_Event, null);
    }

    /// <summary>
    /// Scans days from 1 to hasPassedDayNum and stops at the first day whose tab shows a dot. Like
    /// the tab check, it ignores the limited shop.
    /// </summary>
    public bool canShowRedDotSevenTarget()
    {
        bool show = false;
        for (int i = 1; i <= hasPassedDayNum; i++)
        {
            if (GetDayTabItemCanShowRed(i))
            {
                show = true;
                break;
            }
        }

        return show;
    }

    /// <summary>
    /// Does nothing unless the menu window is open; otherwise it asks the city main manager to
    /// re-check its seven-target red dot.
    /// </summary>
    public void RefershSevenDayTargetBtnRedDot()
    {
        // 如果菜单栏开着的
        if(HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.MenuWindow))
        {
            HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().CheckSevenTargetRedDot();
        }
    }
    #endregion
}

/// <summary>
/// Wraps one shop row and copies its id. A null row leaves Data null and Id 0.
/// </summary>
public class HKSevenDayTargetLimitShopDataItem
    {
        // 列表ID
        private int id;
        private table_shop_sevenday data;
        /// <summary>
        /// Starts as NoBuy until SetState is called.
        /// </summary>
        private SevenDayTargetLimitShopState buyState = SevenDayTargetLimitShopState.NoBuy;

        public HKSevenDayTargetLimitShopDataItem(table_shop_sevenday _data)
        {
            if (_data == null)
                return;

            data = _data;
            this.id = data.id;
        }

        public int Id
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

        public table_shop_sevenday Data
        {
            get
            {
                return data;
            }
        }

        public SevenDayTargetLimitShopState BuyState
        {
            get { return buyState; }
        }

        /// <summary>
        /// Values other than 1 and 2 leave the current buy state unchanged.
        /// </summary>
        public void SetState(int _state)
        {
            // 可购买1，已购买2
            if (_state == 1)
                buyState = SevenDayTargetLimitShopState.NoBuy;
            else if (_state == 2)
                buyState = SevenDayTargetLimitShopState.Buyed;
        }
    }
	
	/// <summary>
    /// 7日目标 涉及的活动项Item
    /// </summary>
    public class HKSevenDayTargetRewardDataItem
    {
        // 目标列表Id
        private int id;
        
        // 第几天
        private int day;
        // 最大值
        private int maxValue;
        // 进度
        private int progress;

        /// <summary>
        /// Starts as NoComplete until the server sends a state through SetState.
        /// </summary>
        private SevenDayTargetRewardState state = SevenDayTargetRewardState.NoComplete;


        private table_sevenday_aim data;

        // 奖励列表
        private List<HKWealRewardItemData> rewardList = new List<HKWealRewardItemData>();
        
        /// <summary>
        /// Copies the id and the day from the row, then derives maxValue and the reward list from
        /// its strings. A null row leaves all defaults and skips both parsing steps.
        /// </summary>
        public HKSevenDayTargetRewardDataItem(table_sevenday_aim _data)
        {
            if (_data == null)
                return;

            data = _data;

            this.id = data.id;
            this.day = data.day_create;

            SetMaxValue();
            SetRewardDatas();
        }

        public int Id
        {
            get
            {
                return id;
            }
        }

        public int Day
        {
            get { return day; }
            set { day = value; }
        }

        public int MaxValue
        {
            get { return maxValue; }
            set { maxValue = value; }
        }

        public int Progress
        {
            get { return progress; }
            set { progress = value; }
        }

        public SevenDayTargetRewardState State
        {
            get { return state; }
        }

        public table_sevenday_aim Data
        {
            get
            {
                return data;
            }
        }

        /// <summary>
        /// Builds a new list on every access. It keeps rewards whose Occ matches the current hero's
        /// occupation or equals -1, so a hero must already be loaded in the sprite manager.
        /// </summary>
        public List<HKWealRewardItemData> RewardList
        {
            get
            {
                List<HKWealRewardItemData> list = new List<HKWealRewardItemData>();
                for (int i = 0; i < rewardList.Count; i++)
                {
                    if (rewardList[i].Occ == HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation || rewardList[i].Occ == -1)
                    {
                        list.Add(rewardList[i]);
                    }
                }

                return list;
            }
        }

        /// <summary>
        /// Single-step goals get a target of 1. Otherwise the first '#' field of type_params is the
        /// target: "10#2001#2002" gives maxValue 10. A non-numeric first field makes int.Parse
        /// throw FormatException.
        /// </summary>
        private void SetMaxValue()
        {
            // 如果是单次计数的
            if (data.has_speed == 1)
            {
                maxValue = 1;
            }
            else
            {
                // 读取有多少个#，第一位是目标值，后面的为可以匹配的内容
                string[] typeList = data.type_params.Split('#');
                if (typeList.Length >= 1)
                {
                    maxValue = int.Parse(typeList[0]);
                }
            }
        }

        /// <summary>
        /// reward_items is split into items on '&amp;' and each item into type#id#count.
        /// "1#1001#5&amp;2#2002#1" yields two rewards, the first being type 1, id 1001, count 5.
        /// Segments without exactly three fields are skipped, and non-numeric fields throw
        /// FormatException.
        /// </summary>
        private void SetRewardDatas()
        {
            if (!string.IsNullOrEmpty(data.reward_items))
            {
                // 先分几个物品
                string[] items = data.reward_items.Split('&');
                if (items.Length > 0)
                {
                    for (int i = 0; i < items.Length; i++)
                    {
                        // 再分 类型 "#" 奖励ID "#"  数量
                        string[] rewardInfo = items[i].Split('#');
                        if (rewardInfo.Length == 3)
                        {
                            int _type = int.Parse(rewardInfo[0]);
                            int _id = int.Parse(rewardInfo[1]);
                            int _num = int.Parse(rewardInfo[2]);

                            HKWealRewardItemData data = new HKWealRewardItemData(_type, _id, _num);

                            if (data != null)
                                rewardList.Add(data);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Values other than 0, 1 and 2 leave the state unchanged.
        /// </summary>
        public void SetState(int _state)
        {
            // 未完成0，已完成1，已领取2
            if (_state == 0)
                state = SevenDayTargetRewardState.NoComplete;
            else if (_state == 1)
                state = SevenDayTargetRewardState.Complete;
            else if (_state == 2)
                state = SevenDayTargetRewardState.GotReward;
        }
    }

    public class HKSevenDayTargetDataCompare : IComparer<HKSevenDayTargetRewardDataItem>
    {
        /// <summary>
        /// Items in the same state are ordered by ascending Id; items in different states are
        /// ordered by the enum value of State. With the list sort in
        /// GetTargetRewardDatasByDayAndType, this groups each state together.
        /// </summary>
        public int Compare(HKSevenDayTargetRewardDataItem item1, HKSevenDayTargetRewardDataItem item2)
        {
            // 状态相同时按Id排序
            if (item1.State == item2.State)
            {
                if (item1.Id < item2.Id)
                {
                    return -1;
                }
                return 1;
            }
            else
            {
                // 状态不同时按状态排序
                if (item1.State < item2.State)
                {
                    return -1;
                }
                return 1;
            }
        }
	}

/// <summary>
/// 开服天数数据
/// </summary>
public class HKSevenDayTargetTopTabInfoItem
{
    /// <summary>
    /// Day this tab set belongs to, as passed to the constructor from an aim row's day_create.
    /// </summary>
    private int day;
    /// <summary>
    /// Maps page_lable_type to page_lable_name_i18n, filled by LoadSevenDayAimDataDeal, which keeps
    /// the first name seen for each type.
    /// </summary>
    private Dictionary<int, string> topTabNameInfo = new Dictionary<int, string>();

    public HKSevenDayTargetTopTabInfoItem(int _day)
    {
        this.day = _day;
    }

    public int Day
    {
        get { return day; }
        set { day = value; }
    }

    public Dictionary<int, string> TopTabNameInfo
    {
        get { return topTabNameInfo; }
        set { topTabNameInfo = value; }
    }
}
