/*
 * A permanent-layer window lists the modules that can currently advance, as reported by
 * HKTishengDataManager, with one HKUITishengItem each. It fills on open and on each
 * EventRefersh_TishengWindow event, and it closes itself when the list is empty. Clicking an item
 * highlights it, closes the window and jumps to that module through HKModulesOpenWindowManager.
 * The full-screen button also closes the window.
 */
using CatLib;
using GameCoreLib;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.TishengWindow, LayerType = WindowLayerType.Permanent)]
public class HKUITishengWindow : HKUIWindowBase
{
    public UIGrid listGrid;
    public GameObject itemClone;
    public GameObject fullScreenBtn;

    private HKUITishengItem LastSelectedItem;

	void Start () 
    {
        UIEventListener.Get(fullScreenBtn).onClick = EventClick_Close;
    }

    #region 点击时间
    private void EventClick_Close(GameObject _go)
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.TishengWindow, true);
    }
    #endregion 点击时间

    #region 注册监听事件
    protected override void RegisterEvent()
    {
        base.RegisterEvent();

        HKSingletonMonoBehaviour<HKEventController>.GetInstance().AddGlobleEventListener<object>(this, HKDispatcherEventDefine.EventRefersh_TishengWindow,
         (o) =>
         {
             SetData();
         });
    }
    #endregion 注册监听事件

    #region 打开界面时的监听
    public override void OnOpen()
    {
        base.OnOpen();
        SetData();
    }

    private void SetData()
    {
        List<table_model_open> dataList = HKSingletonMonoBehaviour<HKTishengDataManager>.GetInstance().GetCanAdvanceList();
        // With no modules the window asks to close, but execution continues; the loop then adds
        // nothing and every existing child is hidden below.
        if (dataList.Count <= 0)
        {
            CloseSelf();
        }
        List<Transform> childList = listGrid.GetChildList();

        for (int i = 0; i < dataList.Count; i++)
        {
            HKUITishengItem item = null;
            if (i < childList.Count)
            {
                // Children are reused by index, so an item may now hold a different module than in
                // an earlier fill.
                item = childList[i].gameObject.GetComponent<HKUITishengItem>();
            }
            else
            {
                //创建新的
                GameObject go = Instantiate(itemClone) as GameObject;
                go.transform.localPosition = Vector3.zero;
                go.transform.parent = listGrid.transform;
                go.transform.localScale = Vector3.one;

                item = go.GetComponent<HKUITishengItem>();
            }
            item.gameObject.SetActive(true);

            table_model_open _data = dataList[i];
            if (_data != null && null != item)
            {
                item.SetData(_data);
                // Assigning the delegate replaces any earlier handler, so refreshing repeatedly
                // does not stack click callbacks.
                item.m_click = EventClick_TishengItem;
            }
        }
        // The stored selection is cleared on each refill, which also covers an item that is now
        // hidden past the end of the list.
        if (null != LastSelectedItem)
        {
            LastSelectedItem.SetSelected(false);
        }
        if (childList.Count > dataList.Count)
        {
            // 多余的，隐藏
            for (int i = dataList.Count; i < childList.Count; i++)
            {
                childList[i].gameObject.SetActive(false);
            }
        }

        vp_Timer.In(0.2f, () =>
        {
            listGrid.repositionNow = true;
        });
    }

    private void EventClick_TishengItem(HKUITishengItem _item)
    {
        if (null == _item)
        {
            return;
        }

        // Only one item is highlighted at a time: the previous one is cleared before the new one
        // is stored and highlighted.
        if (LastSelectedItem != null)
        {
            LastSelectedItem.SetSelected(false);
        }
        LastSelectedItem = _item;
        LastSelectedItem.SetSelected(true);

        HKDebug.Log("event click tishengItem data : " + _item.Data.model_name_i18n, "g", "HKDEBUG");
        if (_item.Data != null)
        {
            CloseSelf();
            // IsJumpBack is set to false before JumpToModulesById is called with the row's
            // model_id.
            HKSingletonMonoBehaviour<HKModulesOpenWindowManager>.GetInstance().IsJumpBack = false;
            HKSingletonMonoBehaviour<HKModulesOpenWindowManager>.GetInstance().JumpToModulesById(_item.Data.model_id);
        }
    }
    #endregion 打开界面时的监听

    private void CloseSelf()
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.TishengWindow, true);
    }

    #region 关闭界面时的监听
    public override void OnClose()
    {
        base.OnClose();
        // This removes the listener registered in RegisterEvent, so a closed window ignores
        // refresh events.
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().RemoveGlobleEventListener(this, HKDispatcherEventDefine.EventRefersh_TishengWindow);
    }
    #endregion 关闭界面时的监听

}
