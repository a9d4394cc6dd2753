/*
 * Drives the online-gift window, which has a round progress ring, a rotating pin, six stage
 * circles and six reward slots. All data comes from the HKWealOnLineGiftDataManager singleton. On
 * open, and on refresh events, the rewards are copied into the slots in id order. The ring's fill
 * and the pin angle are set from the seconds that have passed divided by the total of all stages.
 * Start places each circle on the ring at the angle where its stage ends, so the manager's table
 * data must be loaded before Start runs.
 */
using System.Collections.Generic;
using UnityEngine;
using GameCoreLib;
using CatLib;

/// <summary>
/// 福利 - 在线礼窗口
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.OnLineGiftView, LayerType = WindowLayerType.ModalWindow)]
public class HKUIWealOnLineGiftView : HKUIWindowBase
{
    /// <summary>
    /// 圆圈进度 sprite
    /// </summary>
    public UISprite circleSprite;
    /// <summary>
    /// 指针 sprite
    /// </summary>
    public UISprite pinSprite;

    /// <summary>
    /// 在线礼所有的奖励
    /// </summary>
    public List<HKUIWealOnlineRewardItem> onlineRewardsList = new List<HKUIWealOnlineRewardItem>();
    /// <summary>
    /// 在线礼所有的圆
    /// </summary>
    public List<HKUIWealOnlineCircleItem> onlineCircleItemList = new List<HKUIWealOnlineCircleItem>();

    /// <summary>
    /// 距离下一个在线礼奖励的剩余时间
    /// </summary>
    private long ToNextRewardActualLastTime = 0;

    void Start()
    {
        float x0 = circleSprite.transform.localPosition.x;
        float y0 = circleSprite.transform.localPosition.y;
        // The circles sit on a radius 15 units inside the sprite's half width, centred on the ring
        // sprite's local position.
        float circleR = circleSprite.width / 2 - 15;

        float angle = 0;
        for(int i = 0; i < onlineCircleItemList.Count; i++)
        {
            // i + 1 is passed because GetOnePosAngle sums ids from 1, so circle i lands where
            // stage i + 1 ends. For example, stages of 300 and 300 seconds in a 3600-second total
            // put the second circle at 600 / 3600 * 360 = 60 degrees.
            angle = GetOnePosAngle(i + 1);

            onlineCircleItemList[i].SetCirclePos(x0, y0, circleR, angle);
        }
    }

    /// <summary>
    /// 打开界面开启
    /// </summary>
    public override void OnOpen()
    {
        base.OnOpen();

        RefershData();
    }

    public void RefershData()
    {
        SetRewardsData();

        SetCircleAndPinAngle();
    }

    /// <summary>
    /// 接受事件
    /// </summary>
    protected override void RegisterEvent()
    {
        base.RegisterEvent();

        OnEvent(HKDispatcherEventDefine.EventRefersh_WealOnlineCircle, (o) =>
        {
            SetCircleAndPinAngle();
        });

        OnEvent(HKDispatcherEventDefine.EventRefersh_WealOneViewByType, (o) =>
        {
            byte type = (byte)o;

            // Only type 4 refreshes this window. 4 is the value the reward slots send when a
            // countdown ends and pass when requesting a claim.
            if (type == 4)
            {
                RefershData();
            }
        });
    }

    /// <summary>
    /// 设置6个奖励道具和领取状态
    /// </summary>
    private void SetRewardsData()
    {
        List<HKWealOnlineItemData> sortList = HKSingletonMonoBehaviour<HKWealOnLineGiftDataManager>.GetInstance().GetAllRewardsAfterSort();

        // The layout expects exactly six slots and six circles. With any other count it only logs
        // and leaves the slots untouched. Slots past the number of loaded rewards are hidden.
        if (onlineRewardsList.Count == 6 && onlineCircleItemList.Count == 6)
        {
            for (int i = 0; i < onlineRewardsList.Count; i++)
            {
                if (i < sortList.Count)
                {
                    //奖励
                    onlineRewardsList[i].SetData(sortList[i]);

                    //白色勾勾flag
                    onlineCircleItemList[i].SetSelectFlag(sortList[i].RewardState == WealReceiveState.CanReceive);
                }
                else
                {
                    onlineRewardsList[i].gameObject.SetActive(false);
                    onlineCircleItemList[i].gameObject.SetActive(false);
                }
            }
        }
        else
        {
            HKDebug.Log("Error : 在线礼，UI上奖励或者圆圈不是6个了");
        }
    }

    /// <summary>
    /// 设置circle和pin的angle
    /// </summary>
    private void SetCircleAndPinAngle()
    {
        // The fill and the pin share one fraction, so the pin follows the end of the filled arc.
        // The negative z angle turns the pin clockwise, so 0.25 gives a fill of 0.25 and -90
        // degrees.
        float passedPercent = GetPassedPercent();

        //设置entity
        circleSprite.fillAmount = passedPercent;

        //设置pin
        pinSprite.transform.localEulerAngles = new Vector3(0, 0, -passedPercent * 360);
    }

    /// <summary>
    /// 获取进度百分比
    /// </summary>
    /// <returns>进度百分比 @eg: 40%进度pin指向圆圈40%处(0->6进度)</returns>
    private float GetPassedPercent()
    {
        // Multiplying by 1.0f makes this a float division. A long division would give 0 for any
        // partial progress.
        return HKSingletonMonoBehaviour<HKWealOnLineGiftDataManager>.GetInstance().GetAllPastSecondsTime() * 1.0f / HKSingletonMonoBehaviour<HKWealOnLineGiftDataManager>.GetInstance().AllSecondsForSixStage;
    }

    /// <summary>
    /// 根据配置表获取圆的角度
    /// </summary>
    /// <param name="_id">表中的id</param>
    /// <returns>相关奖励所在的角度</returns>
    private float GetOnePosAngle(int _id)
    {
        long temp = 0;

        for(int i = 1; i <= _id; i++)
        {
            // Ids that are not in the table add 0 seconds.
            temp += HKSingletonMonoBehaviour<HKWealOnLineGiftDataManager>.GetInstance().GetLastTimeInTableById(i);
        }

        return temp * 1.0f / HKSingletonMonoBehaviour<HKWealOnLineGiftDataManager>.GetInstance().AllSecondsForSixStage * 360;
    }

    public override void OnClose() {
        base.OnClose();

        // Each slot removes the countdown listener it added in OnEnable.
        foreach(var temp in onlineRewardsList)
        {
            temp.OnClose();
        }
    }
}
