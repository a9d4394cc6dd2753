/*
 * Shows batches of received items in a showcase grid and closes after a short countdown or a click
 * on the background. Batches queued with AddItems wait in repeatDataList: OnOpen shows the first,
 * and each return shows the next one instead of closing, so the window closes only once the queue
 * is empty. A batch shown through ShowTaskAward makes the close send that task's reward or finish
 * request. Every close broadcasts the instance box id, which is -1 unless SetItemsByInstanceBox
 * set it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using GameCoreLib;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.GetItemWindow, LayerType = WindowLayerType.Tips)]
public class HKGetItemWindow : HKUIWindowBase
{
    /// <summary>
    /// First-in, first-out queue of pending item batches; index 0 is shown next.
    /// </summary>
    public List<List<HKItemDataL>> repeatDataList = new List<List<HKItemDataL>>();
    public GameObject maskBg;
    public UILabel tipLabel;
    public GameObject TrueItemPre;
    public HKShowcase showcase;
    /// <summary>
    /// Item views reused by SetItems by index; views beyond the current batch size are hidden
    /// rather than destroyed.
    /// </summary>
    public List<HKItemFace> cacheItemList = new List<HKItemFace>();
    
    /// <summary>
    /// -1 means the shown items did not come from an instance box; SetItems resets it.
    /// </summary>
    int m_instanceBoxId;
    bool m_showTaskAward;
    bool m_xuanshangTask;
    int m_taskId;

    void Awake()
    {
        // Clicking the mask acts like the return action, so it either moves on to the next batch
        // or closes.
        UIEventListener.Get(maskBg).onClick = delegate ( GameObject o )
        {
            OnReturn();
        };
    }

    public void AddItems(List<HKItemDataL> _items)
    {
        // Null or empty batches are dropped, so the queue never holds a batch with nothing to
        // show.
        if (_items == null || _items.Count == 0)
        {
            return;
        }
        else
        {
            repeatDataList.Add(_items);
        }
    }

    /// <summary>
    /// 设置物品
    /// </summary>
    /// <param name="_items"></param>
    public void SetItems(List<HKItemDataL> _items)
    {
        // Because this reset happens here, SetItemsByInstanceBox has to assign its id after
        // calling SetItems.
        m_instanceBoxId = -1;
        HKFindTools.DestoryAllChildren(showcase.itemGrid.transform);
        GameObject _itemGo = null;
        HKItemFace _item = null;
        List<GameObject> _instanceItemCache = new List<GameObject>();
        showcase.ClearData();
        for (int i = 0; i < _items.Count; i++)
        {
            // Index i reuses cached view i when one exists; past that, a new view is instantiated
            // from TrueItemPre under the grid. For example, five items with three cached views
            // reuse three and create two.
            if (i < cacheItemList.Count)
            {
                _item = cacheItemList[i];
            }
            else
            {
                _itemGo = NGUITools.AddChild(showcase.itemGrid.gameObject, TrueItemPre);
                _item = _itemGo.GetComponent<HKItemFace>();
                _instanceItemCache.Add(_itemGo);
            }
            _item.gameObject.SetActive(true);
            // Views are renamed by index and given an empty click handler, so clicking an item in
            // this window does nothing.
            _item.name = i.ToString();
            _item.SetData(_items[i]);
            _item.onItemClick = delegate(HKItemFace x) { };
            showcase.AddItem(_item.GetComponent<UIWidget>());
        }
        for (int i = _items.Count; i < cacheItemList.Count; i++)
        {
            cacheItemList[i].gameObject.SetActive(false);
        }
        // The countdown starts only when the showcase calls back at the end of its presentation;
        // it is started by name so OnReturn can stop it by name.
        showcase.Begin(delegate
        {
            StartCoroutine("OnComplete");
        });
    }

    /// <summary>
    /// 设置副本宝箱获取到的物品
    /// </summary>
    /// <param name="_items"></param>
    /// <param name="_boxRewardId"></param>
    public void SetItemsByInstanceBox(List<HKItemDataL> _items, int _boxRewardId)
    {
        SetItems(_items);
        m_instanceBoxId = _boxRewardId;
    }

    public override void OnOpen()
    {
        base.OnOpen();
        tipLabel.text = string.Empty;
        HKAudio.Play("Sound_UI_Mercen_UnFight");
        // With queued batches, opening shows the oldest one; with an empty queue, the next
        // SetItems call fills the window.
        if (repeatDataList.Count > 0)
        {
            SetItems(repeatDataList[0]);
            repeatDataList.RemoveAt(0);
        }
    }

    public override void OnClose()
    {
        base.OnClose();
        showcase.ClearData();
        // The task request is sent only on close: the reward call when the xuanshang flag is set,
        // the finish submit otherwise.
        if (m_showTaskAward)
        {
            if (m_xuanshangTask)
            {
                HKRequestManager.getInstance().GetTaskXuanShangReward(m_taskId);
            }
            else
            {
                HKRequestManager.getInstance().TaskFinishSubmit(m_taskId);
            }
        }
        m_showTaskAward = false;
        m_xuanshangTask = false;
        m_showTaskAward = false;
        m_taskId = -1;

        // Sent on every close, carrying -1 when the batch did not come from an instance box.
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().SendGlobleEvent(HKDispatcherEventDefine.GetInstanceBoxReward_Back,m_instanceBoxId);
    }

    IEnumerator OnComplete()
    {
        // The label shows 5, 4, 3, 2, 1 with a one-second wait after each update; after the wait
        // that follows 1, OnReturn runs and stops this coroutine.
        int _timeCount = 5;
        while (_timeCount >= 0)
        {
            tipLabel.text = string.Format("Auto-close in {0}sec",_timeCount);
            yield return new WaitForSeconds(1.0f);
            if (_timeCount == 1)
            {
                OnReturn();
            }
            _timeCount--;
        }
    }

    public void OnReturn()
    {
        StopCoroutine("OnComplete");
        // While the showcase holds its click lock, the return is ignored.
        if (showcase.ClickLock)
        {
            return;
        }
        if (repeatDataList.Count > 0)
        {
            SetItems(repeatDataList[0]);
            repeatDataList.RemoveAt(0);
            return;
        }
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.GetItemWindow);
        // When the YhlbWindow is also open, it is closed too and the city main UI is opened with
        // argument 0.
        if (HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.YhlbWindow))
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.YhlbWindow);
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenCityMainUI(0);
        }
    }

    /// <summary>
    /// 任务发送奖励
    /// </summary>
    public void ShowTaskAward(bool _xuanshangTask, int _taskId, List<HKItemDataL> _itemDataList)
    {
        // The flags are set before SetItems, so the close that ends this batch sends the task
        // request.
        m_showTaskAward = true;
        m_taskId = _taskId;
        m_xuanshangTask = _xuanshangTask;
        SetItems(_itemDataList);
    }
}
