/*
 * Shows a horizontally centred strip of shop cards with a countdown label and previous and next
 * buttons. RefershData restarts the countdown and rebuilds the cards. Each rebuild gathers the
 * card objects already under the grid, reuses them in order, instantiates more as needed, names
 * each by its 1-based position and hides the rest. Navigation depends on those names. The centred
 * card, which the centre callback tracks, is parsed back into a position to pick its neighbour and
 * to decide which buttons show. Short timers let the grid and scroll view settle before the
 * scrollbar and buttons are updated.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HKUIZhuLiShopView : HKUIDailyGiftBase
{
    #region 外部控件

    public UILabel        lastTimeLabel;
    public UIGrid         buyCardGrid;
    public UIScrollBar    scrollBar;
    public GameObject     shopItemClone;
    public UIButton       preBtn;
    public UIButton       nextBtn;
    public UICenterOnChild centerOnChild;
    public UIScrollView     scrollView;

    #endregion

    #region  内部控件
    //列表中的数据
    private List<HKUIZhuLiShopItem> shopItemInList = new List<HKUIZhuLiShopItem>();
    //放在场景中的元素和显示出来的元素对象集合
    private List<HKUIZhuLiShopItem>  cacheShopItems = new List<HKUIZhuLiShopItem>();
    #endregion

    #region 数据
    //是否是第一次打开
    private bool isFirstShow = true;
    //当前最中心的对象
    private HKUIZhuLiShopItem centerShopItem;
    //Bar的大小
    private float  mBarSize;
    //Bar的当前位置
    private float scrollBarValue;
    #endregion


    #region unity回调

    public override void OnOpen()
    {
        base.OnOpen();
    }

    public override void OnClose()
    {
        base.OnClose();
    }

    public override void OnRefresh()
    {
        base.OnRefresh();
        SetData();
    }


    public override void SetData()
    {
        base.SetData();
        // The table lookup below takes the round before the day.
        int _day = HKSingletonMonoBehaviour<HKZhuLiLiBaoNetDataManager>.GetInstance().m_dayNum;
        int _round = HKSingletonMonoBehaviour<HKZhuLiLiBaoNetDataManager>.GetInstance().m_roundNum;
        List<table_zhulilibao> allData = DataBaseManager<HKZhuLiLiBaoManager, table_zhulilibao>.GetInstance().GetItemDataByDay(_round, _day);
    }

    /// <summary>
    /// StopCoroutine with a string stops only coroutines started with the string overload, which is
    /// how SetCalLastTime starts the countdown.
    /// </summary>
    public void Dispose()
    {
        if (this.isActiveAndEnabled)
        {
            this.StopCoroutine("CalLastTime");
        }
    }

    IEnumerator CalLastTime()
    {
        // Remaining time is LastTime minus the seconds since ReceivedTime. Example: with LastTime
        // 3600 and 600 seconds passed, the label counts down from 3000. If the result is 0 or
        // less, the label is not updated at all.
        int passedSecond = (int)CommonTools.GetLastSecond(HKSingletonMonoBehaviour<HKSevenDayTargetDataManager>.GetInstance().ReceivedTime);
        int lastTime = HKSingletonMonoBehaviour<HKSevenDayTargetDataManager>.GetInstance().LastTime - passedSecond;
        while (lastTime > 0)
        {
            SetLastTimeLabel(lastTime);
            lastTime--;
            // The counter drops by exactly 1 per wait, whatever time actually passed between
            // frames.
            yield return new WaitForSeconds(1);
        }
    }

    void Start()
    {
        EventDelegate.Add(preBtn.onClick, EventClick_PreBtn);
        EventDelegate.Add(nextBtn.onClick, EventClick_NextBtn);

        centerOnChild.Recenter();
        // Both callbacks are assigned with =, which replaces any delegate already set on the
        // centring component and the scroll view.
        centerOnChild.onCenter = this.EventDelegate_OnCenterEnd;
        scrollView.onDragFinished = this.EventDelegate_BarDargFinished;

        if (null != scrollBar)
        {
            // This records the bar size so that EventDelegate_BarDargFinished can restore it after
            // a drag changes it.
            mBarSize = scrollBar.barSize;
        }
    }

    #endregion

    #region 刷新信息

    /// <summary>
    /// Restarts the countdown, then rebuilds the cards with the delayed reset of the scrollbar,
    /// centred card and buttons.
    /// </summary>
    public void RefershData(int _day, int _type = -1)
    {
        SetCalLastTime();
        SetShopItemsData(_day);
    }

    /// <summary>
    /// Rebuilds without the delayed timer, so the scrollbar position, centred card and button
    /// visibility stay as they were.
    /// </summary>
    public void RefershDataWhenCalled(int _day)
    {
        SetShopItemsData(_day,false);
    }


    private void SetShopItemsData(int _day,bool _reposition = true)
    {
        // The cache is refilled from the grid's current children, so card reuse follows the order
        // that GetChildList returns.
        ClearShopItemsData();
        List<HKSevenDayTargetLimitShopDataItem> shopData = HKSingletonMonoBehaviour<HKSevenDayTargetDataManager>.GetInstance().GetTargetLimitShopDatasByDay(_day);
        for (int i = 0; i < shopData.Count; i++)
        {
            HKUIZhuLiShopItem zhuLiShopItem;
            if (i < cacheShopItems.Count)
            {
                zhuLiShopItem = cacheShopItems[i];
            }
            else
            {
                GameObject shopItem = GameObject.Instantiate(shopItemClone);
                shopItem.transform.parent = buyCardGrid.transform;
                shopItem.transform.localPosition = Vector3.zero;
                shopItem.transform.localScale = Vector3.one;
                zhuLiShopItem = shopItem.GetComponent<HKUIZhuLiShopItem>();
                cacheShopItems.Add(zhuLiShopItem);

            }

            // Objects without the card component are skipped. As a result, shopItemInList can hold
            // fewer entries than the data.
            if (null != zhuLiShopItem)
            {
                zhuLiShopItem.gameObject.SetActive(true);
                // The name is the 1-based position, and the navigation code parses it back. For
                // example, card "3" is shopItemInList[2].
                zhuLiShopItem.name = (i + 1).ToString();
                zhuLiShopItem.SetData(shopData[i]);
                shopItemInList.Add(zhuLiShopItem);
            }
        }

        //如果数据过少，则把跟多的对象给隐藏掉
        for (int i = shopItemInList.Count; i < cacheShopItems.Count; i++)
        {
            // Example: with 6 cached cards and 4 data rows, cached cards 4 and 5 are hidden.
            cacheShopItems[i].gameObject.SetActive(false);
        }

        // This flag makes the grid lay out on its next update instead of immediately, which is why
        // the reset below is delayed.
        buyCardGrid.repositionNow = true;

        if (_reposition)
        {
            // The delay lets the grid reposition first. The second entry becomes the centered
            // card, or the only one when there is just one; with no cards both buttons are hidden.
            vp_Timer.In(0.2f, () =>
            {
                // Setting the value to 0 moves the scroll back to its start.
                scrollBar.value = 0;
                if (shopItemInList.Count == 0)
                {
                    preBtn.gameObject.SetActive(false);
                    nextBtn.gameObject.SetActive(false);
                    return;
                }
                centerShopItem = shopItemInList[Mathf.Min(1, shopItemInList.Count - 1)];
                RefershPreBackBtnShow();
            });
        }
    }


    /// <summary>
    /// Both lists are emptied first, so a rebuild never keeps stale entries from the last data set.
    /// </summary>
    private void ClearShopItemsData()
    {
        cacheShopItems.Clear();
        shopItemInList.Clear();
        //收集场景中所有的可用物体对象
        if (null != buyCardGrid)
        {
            List<Transform> allTrans = buyCardGrid.GetChildList();
            for (int i = 0; i < allTrans.Count; i++)
            {
                var zhuliShopItem = allTrans[i].GetComponent<HKUIZhuLiShopItem>();
                if (null != zhuliShopItem)
                {
                    cacheShopItems.Add(zhuliShopItem);
                }
            }
        }
    }

    private void SetCalLastTime()
    {
        // Stopping before starting keeps a single countdown running when RefershData is called
        // again.
        base.StopCoroutine("CalLastTime");
        base.StartCoroutine("CalLastTime");
    }

    private void SetLastTimeLabel(int _lastSeconds)
    {
        string showString = CommonTools.GetMinTypeBySecond(_lastSeconds);
        lastTimeLabel.text = showString;
    }

    #endregion


    #region 事件委托

    /// <summary>
    /// After a short delay this re-enables centring, restores the bar size saved in Start and
    /// updates the buttons for the new centre.
    /// </summary>
    private void EventDelegate_BarDargFinished()
    {
        vp_Timer.In(0.1f, () =>
        {
                if (!centerOnChild.enabled)
                {
                    centerOnChild.enabled = true;
                }
                if (mBarSize != scrollBar.barSize)
                {
                    scrollBar.barSize = mBarSize;
                }

                RefershPreBackBtnShow();
        });
    }

    private void EventDelegate_OnCenterEnd(GameObject _centerObject)
    {
        if (null != _centerObject)
        {
            var shopItem = _centerObject.GetComponent<HKUIZhuLiShopItem>();
            if (null != shopItem)
            {
                // Re-centring on the same card changes nothing. A new card only updates the
                // tracked centre, without refreshing the buttons.
                if (centerShopItem == shopItem)
                {
                    return;
                }

                centerShopItem = shopItem;
                HKDebug.Log("item.data.Id : " + shopItem.data.Id);
            }
        }
    }

    private void EventClick_PreBtn()
    {
        if (preBtn == UIButton.current)
        {
            // Card n sits at index n-1, so index n-2 is the previous card. Example: from "4" it
            // centres index 2, card "3". Centred on "2" or "1", nothing moves.
            if (int.Parse(centerShopItem.gameObject.name) > 2)
            {
                int currIndex = int.Parse(centerShopItem.name);
                var nextTran = shopItemInList[currIndex - 2];
                centerOnChild.CenterOn(nextTran.transform);
                RefershPreBackBtnShow();
            }
        }
    }

    private void EventClick_NextBtn()
    {
        if (nextBtn == UIButton.current)
        {
            // Index n is the next card. Example: with 5 cards, "3" moves to index 3, card "4".
            // From "4" the test 4 < 4 fails, so the button never reaches the last card.
            if (int.Parse(centerShopItem.gameObject.name) < shopItemInList.Count - 1)
            {
                int currIndex = int.Parse(centerShopItem.name);
                var nextTran = shopItemInList[currIndex];
                centerOnChild.CenterOn(nextTran.transform);
                RefershPreBackBtnShow();
            }
        }
    }

    private void RefershPreBackBtnShow()
    {
        // These thresholds match the two click handlers. With 5 cards, centring "2" shows only
        // next and centring "4" shows only previous.
        if (int.Parse(centerShopItem.name) >= shopItemInList.Count - 1)
        {
            nextBtn.gameObject.SetActive(false);
        }
        else
        {
            nextBtn.gameObject.SetActive(true);
        }

        if (int.Parse(centerShopItem.name) <= 2)
        {
            preBtn.gameObject.SetActive(false);
        }
        else
        {
            preBtn.gameObject.SetActive(true);
        }
    }


    #endregion
}
