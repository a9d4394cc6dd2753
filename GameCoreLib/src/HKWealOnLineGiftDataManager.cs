/*
 * Holds the client state of the online-gift stages, keyed by table id. InitOnlineData adds the
 * table rows and totals the stage lengths in seconds. Server messages then set each stage's state
 * and reward item. Through UpdateNextCanRewardData they also set which stage is counting down and
 * record when that count was received. The view and the stage data read from here: sorted rewards,
 * elapsed seconds for the ring, stage lengths for the circle angles, seconds since the last server
 * time, and whether the menu button needs a red dot.
 */
using CatLib;
using CatLib.API.Timer;
using GameCoreLib;
using System;
using System.Collections.Generic;

/// <summary>
/// 福利 - 在线礼包数据类
/// </summary>
public class HKWealOnLineGiftDataManager : HKSingletonMonoBehaviour<HKWealOnLineGiftDataManager>
{
    /// <summary>
    /// 在线礼所有奖励数据字典
    /// </summary>
    private Dictionary<int, HKWealOnlineItemData> onlineDataDic = new Dictionary<int, HKWealOnlineItemData>();

    /// <summary>
    /// 当前可以领取奖励的id：还没领取奖励的最小id
    /// </summary>
    private int nextCanRewardId = 0;

    /// <summary>
    /// 获取 当前可以领取奖励的ID
    /// </summary>
    public int NextCanRewardId
    {
        get { return nextCanRewardId; }
    }

    /// <summary>
    /// 总的6阶段的秒数
    /// </summary>
    private long allSecondsForSixStage = 0;

    /// <summary>
    /// 获取 总的6阶段的秒数
    /// </summary>
    public long AllSecondsForSixStage
    {
        get { return allSecondsForSixStage; }
    }

    /// <summary>
    /// 收到剩余秒数的时间点
    /// </summary>
    private DateTime receivedTime;

    /// <summary>
    /// 获取/设置 收到剩余秒数的时间点
    /// </summary>
    public DateTime ReceivedTime
    {
        get
        {
            return receivedTime;
        }
        set
        {
            receivedTime = value;
        }
    }

    /// <summary>
    /// 当前正在计时的在线礼数据
    /// </summary>
    public HKWealOnlineItemData nowShowData;
    
    /// <summary>
    /// 通过配置表初始化在线礼数据
    /// </summary>
    /// <param name="_tempModel">配置表数据</param>
    public void InitOnlineData(table_wel_online _tempModel)
    {
        // Duplicate ids are ignored, so the total is not counted twice. The table time is in
        // minutes, so a value of 10 adds 600 seconds.
        if (onlineDataDic.ContainsKey(_tempModel.id) == false)
        {
            HKWealOnlineItemData tempData = new HKWealOnlineItemData(_tempModel);

            if (tempData != null)
            {
                onlineDataDic.Add(_tempModel.id, tempData);

                allSecondsForSixStage += _tempModel.time * 60;
            }
        }
    }

    /// <summary>
    /// 接受到消息对单个在线礼的更新
    /// </summary>
    /// <param name="_id">单个奖励的id</param>
    /// <param name="_state">状态更新</param>
    /// <param name="_itemId">奖励物品id</param>
    /// <param name="_itemCount">奖励物品数量</param>
    public void UpdateOnlineData(int _id, int _state, int _itemId, int _itemCount)
    {
        if (onlineDataDic.ContainsKey(_id))
        {
            HKWealOnlineItemData updatedData = onlineDataDic[_id];

            updatedData.SetRewardState(_state);

            updatedData.SetRewardItemData(_itemId, _itemCount);
        }
    }

    /// <summary>
    /// 当前可领取奖励的ID及剩余可领取时间
    /// </summary>
    /// <param name="_nextId">下一个可领取的奖励ID</param>
    /// <param name="_lastTime">下一个可领取奖励的剩余时间</param>
    public void UpdateNextCanRewardData(int _nextId, long _lastTime)
    {
        this.nextCanRewardId = _nextId;

        // Each stage's ActualLastTime subtracts the seconds since this moment, so the stored
        // remaining time stays valid while it counts down locally.
        receivedTime = DateTime.Now;

        foreach (var temp in onlineDataDic)
        {
            if (temp.Value != null)
            {
                if (temp.Value.Id == nextCanRewardId)
                {
                    // The current stage gets the server's remaining seconds and starts its timer.
                    // Every other stage gets -1, which starts no timer and reads back as -1.
                    temp.Value.SetCanRewardLastTime(_lastTime);

                    nowShowData = temp.Value;
                }
                else
                {
                    temp.Value.SetCanRewardLastTime(-1);
                }
            }
        }

        //异常
        if (nextCanRewardId == 0)
        {
            // An id of 0 matches no stage, so every stage was set to -1. Nothing is counting down,
            // and the menu button is hidden.
            nowShowData = null;

            CloseZaiXianLiBtn();
        }
    }

    /// <summary>
    /// 关闭在线礼按钮
    /// </summary>
    public void CloseZaiXianLiBtn()
    {
        HKMenuWindow menuWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKMenuWindow>(HKUIDefine.WindowType.MenuWindow);

        if(null != menuWindow)
        {
            HKMenuButtonControl menuButtonControl = menuWindow.GetMenuBtnByType(HKModuleDefine.moduleType.Weal_OnLineGift);

            if(null != menuButtonControl)
            {
                menuButtonControl.SetMenuState(false, false);
            }

            // After the online-gift entry is hidden, repositionNow makes the container lay out the
            // remaining buttons again.
            menuWindow.menuContainer3.repositionNow = true;
        }
    }

    /// <summary>
    /// 某个奖励状态的改变
    /// </summary>
    /// <param name="_id">在线礼ID</param>
    /// <param name="_state">状态</param>
    public void UpdateOneRewardState(int _id, byte _state)
    {
        if (onlineDataDic.ContainsKey(_id))
        {
            onlineDataDic[_id].SetRewardState(_state);
        }
    }

    /// <summary>
    /// 获取所有的奖励并按照id排序
    /// </summary>
    /// <returns>排序好的奖励list</returns>
    public List<HKWealOnlineItemData> GetAllRewardsAfterSort()
    {
        List<HKWealOnlineItemData> sortList = new List<HKWealOnlineItemData>();

        foreach (var temp in onlineDataDic)
        {
            if (temp.Value != null)
            {
                sortList.Add(temp.Value);
            }
        }

        // Sorts by id in ascending order, so slot and circle indices follow stage order.
        sortList.Sort(
            delegate (HKWealOnlineItemData item01, HKWealOnlineItemData item02)
            {
                if (item01.Id == item02.Id)
                {
                    return 0;
                }
                return item01.Id > item02.Id ? 1 : -1;
            });

        return sortList;
    }

    /// <summary>
    /// 获取所有已经过去的时间 S
    /// </summary>
    /// <returns></returns>
    public long GetAllPastSecondsTime()
    {
        long allPastTime = 0L;

        foreach (var temp in onlineDataDic)
        {
            if (temp.Value != null)
            {
                // Claimed stages count in full, the current stage counts only its elapsed part,
                // and other stages add nothing. For example, stages of 300, 300 and 600 seconds,
                // with the first claimed and the second at 100 seconds left, give 300 + 200 = 500.
                if (temp.Value.RewardState == WealReceiveState.Received)
                {
                    allPastTime += temp.Value.Time;
                }
                else
                {
                    if (nextCanRewardId == temp.Value.Id)
                    {
                        // Reading ActualLastTime can also switch this stage from CannotReceive to
                        // CanReceive once its time is up.
                        allPastTime += (temp.Value.Time - temp.Value.ActualLastTime);
                    }
                }
            }
        }

        return allPastTime;
    }

    /// <summary>
    /// 获取上次收到在线礼数据到现在过去的时间
    /// </summary>
    /// <returns>过去的秒数</returns>
    public long GetPassedSeconds2ReceivedTime()
    {
        DateTime currTime = DateTime.Now;

        TimeSpan timeSpan = currTime - receivedTime;

        // The cast drops the fraction, so 2.9 seconds count as 2. DateTime.Now is local clock
        // time, so a change to the clock moves this value.
        long passedSeconds = (long)timeSpan.TotalSeconds;

        return passedSeconds;
    }

    public long GetLastTimeInTableById(int _id)
    {
        if(onlineDataDic.ContainsKey(_id))
        {
            return onlineDataDic[_id].Time;
        }

        // Unknown ids return 0, so a sum over ids skips them.
        return 0L;
    }

    /// <summary>
    /// 左侧领取按钮是否显示红点
    /// </summary>
    /// <returns></returns>
    public bool CanShowRedDot()
    {
        bool canShowRedDot = false;

        // The dot shows only when the module is open and some stage is claimable or has run out
        // its wait. An ActualLastTime of 0 covers a stage whose state has not been switched yet.
        if (HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.Weal_OnLineGift))
        {
            foreach (var temp in onlineDataDic)
            {
                if (temp.Value.RewardState == WealReceiveState.CanReceive)
                {
                    canShowRedDot = true;

                    break;
                }
                else
                {
                    if (temp.Value.ActualLastTime == 0)
                    {
                        canShowRedDot = true;

                        break;
                    }
                }
            }
        }

        return canShowRedDot;
    }
}
