/*
 * Keeps one online-gift stage: its table id, its length in seconds, its claim state, its reward
 * item and a local countdown. The server's remaining seconds are kept in lastTime, and
 * ActualLastTime derives the live value from the manager's receive time. A timer lowers
 * currLastSeconds once per tick and broadcasts the id so that reward slots can redraw.
 */
using CatLib;
using CatLib.API.Timer;

/// <summary>
/// 福利 - 在线礼单项数据
/// </summary>
public class HKWealOnlineItemData
{
    /// <summary>
    /// 在线礼表id
    /// </summary>
    private int id;
    /// <summary>
    /// 获取 id
    /// </summary>
    public int Id
    {
        get { return id; }
    }

    /// <summary>
    /// 在线时间  应为秒 S ： 需要从分钟转换为秒
    /// </summary>
    private int time;
    /// <summary>
    /// 获取 时间
    /// </summary>
    public int Time
    {
        get { return time; }
    }

    /// <summary>
    /// 领取状态
    /// </summary>
    private WealReceiveState rewardState = WealReceiveState.CannotReceive;
    /// <summary>
    /// 获取 领取状态
    /// </summary>
    public WealReceiveState RewardState
    {
        get { return rewardState; }
    }
    
    /// <summary>
    /// 奖励真正的数据
    /// </summary>
    private HKWealRewardItemData rewardItem;
    /// <summary>
    /// 奖励真正的数据
    /// </summary>
    public HKWealRewardItemData RewardItem
    {
        get { return rewardItem; }
    }

    /// <summary>
    /// 剩余可领取秒数
    /// </summary>
    private long lastTime = 0;

    /// <summary>
    /// 计时器
    /// </summary>
    private ITimer handler = null;

    /// <summary>
    /// 客户端计时的剩余可领取秒数
    /// </summary>
    private long currLastSeconds = 0;

    /// <summary>
    /// 获取 剩余们可领取秒数
    /// </summary>
    public long CurrLastSeconds
    {
        get { return currLastSeconds; }
    }


    /// <summary>
    /// 实际的剩余可领取时间
    /// </summary>
    private long actualLastTime = 0;

    /// <summary>
    /// 获取actualLastTime
    /// </summary>
    public long ActualLastTime
    {
        get
        {
            // For example, a lastTime of 300 received 120 seconds ago gives 180. Once the result
            // reaches 0 it stays at 0, and a CannotReceive stage becomes CanReceive, so this
            // getter also changes state.
            if(lastTime == -1)
            {
                actualLastTime = -1;
            }
            else
            {
                actualLastTime = lastTime - HKSingletonMonoBehaviour<HKWealOnLineGiftDataManager>.GetInstance().GetPassedSeconds2ReceivedTime();

                if(actualLastTime <= 0)
                {
                    actualLastTime = 0;

                    if(rewardState == WealReceiveState.CannotReceive)
                    {
                        rewardState = WealReceiveState.CanReceive;
                    }
                }
            }

            return actualLastTime;
        }
    }

    /// <summary>
    /// 根据配置表构造
    /// </summary>
    /// <param name="_data">配置表数据</param>
    public HKWealOnlineItemData(table_wel_online _data)
    {
        // A null row leaves id and time at 0.
        if(_data == null)
        {
            return;
        }

        id = _data.id;

        // Stored in seconds, because the table value is in minutes.
        time = _data.time * 60;
    }
    
    /// <summary>
    /// 修改领取状态
    /// </summary>
    /// <param name="_state">领取状态 1:不可领取 2:可领取 3:已领取</param>
    public void SetRewardState(int _state)
    {
        // Values other than 1, 2 and 3 leave the state unchanged.
        if(_state == 1)
        {
            rewardState = WealReceiveState.CannotReceive;
        }
        else if (_state == 2)
        {
            rewardState = WealReceiveState.CanReceive;
        }
        else if (_state == 3)
        {
            rewardState = WealReceiveState.Received;
        }
    }

    /// <summary>
    /// 设置奖励数据
    /// </summary>
    /// <param name="_itemId">奖励物品ID</param>
    /// <param name="_count">奖励物品数量</param>
    public void SetRewardItemData(int _itemId, int _count)
    {
        // The existing reward object is reused, so anyone holding it sees the new id and count.
        if(rewardItem == null)
        {
            rewardItem = new HKWealRewardItemData(_itemId, _count, -1);
        }
        else
        {
            rewardItem.Id = _itemId;
            rewardItem.Count = _count;
        }
    }

    /// <summary>
    /// 客户端计时
    /// </summary>
    /// <param name="_time"> -1:不可领取 0:可领取 其他为剩余可领取时间</param>
    public void SetCanRewardLastTime(long _time)
    {
        // -1 and 0 are stored as they are and start no timer.
        if (_time <= 0)
        {
            lastTime = _time;
        }
        else
        {
            // Capped at the stage length, so 900 for a 600-second stage becomes 600.
            if(_time > time)
            {
                lastTime = time;
            }
            else
            {
                lastTime = _time;
            }

            CalLastTime();
        }
    }

    /// <summary>
    /// 利用计时器heaker
    /// </summary>
    private void CalLastTime()
    {
        // The old timer is cancelled first, so each stage keeps only one countdown when a new time
        // arrives.
        if (handler != null)
        {
            App.Make<ITimerManager>().Cancel(handler.Queue);

            handler = null;
        }

        currLastSeconds = lastTime;

        if (handler == null)
        {
            handler = App.Make<ITimerManager>().Make(() =>
            {
                // Each tick lowers the local count by one. At zero or below, it asks the welfare
                // manager to refresh the red dot. Every tick sends this id to the listening slots.
                currLastSeconds--;

                if (currLastSeconds <= 0)
                {
                    HKSingletonMonoBehaviour<HKWealDataManager>.GetInstance().RefershWealBtnRedDot();
                }

                App.Make<ElnoDex.IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.EventRefersh_WealOnlineItemTimeById, id);
            }).Interval(1, (int)lastTime);
        }
    }
}
