/*
 * Plays a popup animation for each reward item, using pooled copies of a template HKRewardItem.
 * Each ShowItemAnimation call starts a coroutine. If another item is still animating, the
 * coroutine first waits half a second. It then claims an idle pooled item or instantiates a new
 * one under this window, and resets and plays that item's TweenPosition components. A group-2
 * tween hides the item and frees it for reuse when it finishes. Closing the window stops any
 * pending coroutines.
 */
using UnityEngine;
using System.Collections;

using System.Collections.Generic;
using System;

using GameCoreLib;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.AddItemAnimation_Window,LayerType=WindowLayerType.ModalWindow)]
public class HKAddItemAnimationWindow : HKUIWindowBase
{

    public HKRewardItem m_rewardItem;

    /// <summary>
    /// 临时生成出来物体列表，备用 用完不销毁，防止每次都实例化
    /// </summary>
    List<HKRewardItem> m_cacheItemObjectList = new List<HKRewardItem>();

    /// <summary>
    /// 当前正在播放的物体列表,播放后消失
    /// </summary>
    List<HKRewardItem> m_currentItemObjectList = new List<HKRewardItem>();



    // Use this for initialization
    void Start()
    {


    }

    public void ShowItemAnimation(int _itemId, int _itemNum)
    {
        StartCoroutine(CreateItemObject(_itemId,_itemNum));
    }


    IEnumerator CreateItemObject(int _itemId, int _itemNum)
    {
        // The busy count is checked once, when the coroutine starts, so consecutive rewards are
        // spaced by this single delay.
        if (m_currentItemObjectList.Count != 0)
        {
            yield return new WaitForSeconds(0.5f);
        }

        HKRewardItem itemObj = null;
        // A cached item counts as idle when it is not in the current list; the first idle one
        // found is claimed.
        for (int i = 0; i < m_cacheItemObjectList.Count; i++)
        {
            var tmpItemObj = m_cacheItemObjectList[i];
            if (!m_currentItemObjectList.Contains(tmpItemObj))
            {
                m_currentItemObjectList.Add(tmpItemObj);
                itemObj = tmpItemObj;
                break;
            }
        }

        // The pool grows only when every cached item is busy. New copies go into both lists and
        // are kept rather than destroyed.
        if (itemObj == null)
        {
            GameObject itemGameObj = GameObject.Instantiate(m_rewardItem.gameObject) as GameObject;
            // Resetting localScale after parenting keeps the copy at unit scale inside this
            // window's hierarchy.
            itemGameObj.transform.parent = transform;
            itemGameObj.transform.localScale = Vector3.one;
            itemObj = itemGameObj.GetComponent<HKRewardItem>();
            m_cacheItemObjectList.Add(itemObj);
            m_currentItemObjectList.Add(itemObj);
        }

        itemObj.gameObject.SetActive(true);
        itemObj.SetShowInfo(_itemId, _itemNum, false, true);

        TweenPosition[] tweenPosition = itemObj.GetComponents<TweenPosition>();
        for (int i = 0; i < tweenPosition.Length; i++)
        {
            TweenPosition tweenP = tweenPosition[i];
            tweenP.ResetToBeginning();

            // Only a group-2 tween releases the item, so its finish marks the end of the popup;
            // tweens in other groups just play.
            if (tweenP.tweenGroup == 2)
            {
                tweenP.AddOnFinished(() => 
                {
                    itemObj.gameObject.SetActive(false);
                    m_currentItemObjectList.Remove(itemObj);
                });
            }
            tweenP.PlayForward();
        }
    }

    /// <summary>
    /// 虚方法 当window被打开时被调用
    /// </summary>
    public override void OnOpen()
    {
        base.OnOpen();
    }

    /// <summary>
    /// 虚方法 当window被关闭时被调用
    /// </summary>
    public override void OnClose()
    {
        // This also cancels items still waiting out the half-second delay.
        StopAllCoroutines();
        base.OnClose();
    }

    /// <summary>
    /// 虚方法 当window被销毁时被调用
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    /// <summary>
    /// 虚方法 当window被展示时被调用
    /// </summary>
    public override void OnShow()
    {
        base.OnShow();
    }

}
