/*
 * One reward slot in the online-gift window. SetData copies an HKWealOnlineItemData into the item
 * icon, its count and the flags, and the slot then follows that data's countdown. The data
 * object's timer broadcasts its id each tick, and the listener added in OnEnable matches that id
 * and redraws the remaining time. When the countdown reaches zero, the slot marks the data as
 * claimable and asks the window to refresh. A click while the data is claimable sends the claim
 * request.
 */
using UnityEngine;
using CatLib;

/// <summary>
/// 福利 - 在线礼 - 单个奖励
/// </summary>
public class HKUIWealOnlineRewardItem : MonoBehaviour
{
    /// <summary>
    /// 奖励物品
    /// </summary>
    public HKUIItem goodsItem;

    /// <summary>
    /// 已领取标记
    /// </summary>
    public GameObject gotFlag;

    /// <summary>
    /// 可领取标记
    /// </summary>
    public GameObject canGotFlag;

    /// <summary>
    /// 剩余可领取时间
    /// </summary>
    public UILabel last2CanRewardTime;

    /// <summary>
    /// 在线礼数据
    /// </summary>
    public HKWealOnlineItemData data;

    /// <summary>
    /// 剩余可领取秒数
    /// </summary>
    private long currLastSeconds;

    /// <summary>
    /// 实际剩余可领取秒数
    /// </summary>
    private long dataActucalLastTime;

    /// <summary>
    /// 监听在线礼倒计时刷新事件
    /// </summary>
    private void OnEnable()
    {
        // The listener is added on every enable and removed only by OnClose. The event payload is
        // the ticking data's id, so each slot reacts only to its own reward.
        App.Make<ElnoDex.IEventComponent>().AddGlobleEventListener(this,
            HKDispatcherEventDefine.EventRefersh_WealOnlineItemTimeById,
            (o) => {
                if (data != null && data.Id == (int)o)
                {
                    SetLastTimeText(data.CurrLastSeconds);
                }
            });
    }

    /// <summary>
    /// 设置数据
    /// </summary>
    /// <param name="_onlineItemData">在线礼数据</param>
    public void SetData(HKWealOnlineItemData _onlineItemData)
    {
        if (_onlineItemData == null)
        {
            return;
        }

        data = _onlineItemData;

        // With no reward item yet, the data is kept, but the icon, flags and countdown are left as
        // they were.
        if (data.RewardItem == null)
        {
            return;
        }

        goodsItem.SetData(data.RewardItem.Id, CommonTools.HKUIItemType.ShowItemInfomation, HKUIDefine.WindowType.WealWindow);

        goodsItem.SetItemCountAlone(data.RewardItem.Count, false);

        gotFlag.SetActive(data.RewardState == WealReceiveState.Received);

        SetLastTimeAndCanRewardTipsShow();

        SetRewardItemClickable();
    }

    /// <summary>
    /// 设置是否领取、剩余领取时间
    /// </summary>
    private void SetLastTimeAndCanRewardTipsShow()
    {
        dataActucalLastTime = data.ActualLastTime;

        // ActualLastTime is -1 for stages that are not the current one, 0 once the wait has run
        // out, and positive while counting down.
        if (dataActucalLastTime == -1)
        {
            last2CanRewardTime.gameObject.SetActive(false);

            canGotFlag.gameObject.SetActive(false);
        }
        else if (dataActucalLastTime == 0)
        {
            last2CanRewardTime.gameObject.SetActive(false);

            canGotFlag.gameObject.SetActive(true);
        }
        else if (dataActucalLastTime > 0)
        {
            last2CanRewardTime.gameObject.SetActive(true);

            canGotFlag.gameObject.SetActive(false);

            SetLastTimeText(data.CurrLastSeconds);
        }
    }

    /// <summary>
    /// 设置奖励的点击机制
    /// </summary>
    private void SetRewardItemClickable()
    {
        // The icon's own click is turned off only when the wait is exactly used up. -1 and
        // positive values keep it on.
        if (dataActucalLastTime == 0)
        {
            goodsItem.ChangeOnclickEnabled(false);
        }
        else
        {
            goodsItem.ChangeOnclickEnabled(true);
        }
    }

    /// <summary>
    /// 设置剩余领取时间
    /// </summary>
    /// <param name="_lastSeconds">剩余秒数</param>
    private void SetLastTimeText(long _lastSeconds)
    {
        if (_lastSeconds > 0)
        {
            // On every whole minute left, such as 600 or 540 seconds, the window redraws its ring
            // and pin, so they move in one-minute steps.
            if (_lastSeconds % 60 == 0)
            {
                App.Trigger(HKDispatcherEventDefine.EventRefersh_WealOnlineCircle, null);
            }

            last2CanRewardTime.text = CommonTools.GetTimeStr(_lastSeconds);
        }
        else
        {
            last2CanRewardTime.text = CommonTools.GetTimeStr(_lastSeconds);

            // 2 maps to CanReceive in SetRewardState. The type-4 event makes the window reload all
            // slots and circles.
            data.SetRewardState(2);

            App.Make<ElnoDex.IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.EventRefersh_WealOneViewByType, (byte)4);
        }
    }

    /// <summary>
    /// 领取
    /// </summary>
    private void OnClick()
    {
        // Clicks on rewards in any other state do nothing.
        if (data.RewardState == WealReceiveState.CanReceive)
        {
            HKRequestManager.getInstance().RequestWealReceiveReward(4, data.Id);
        }
    }

    /// <summary>
    /// 关闭时移除事件监听
    /// </summary>
    public void OnClose()
    {
        App.Make<ElnoDex.IEventComponent>().RemoveGlobleEventListener(this, HKDispatcherEventDefine.EventRefersh_WealOnlineItemTimeById);
    }
}
