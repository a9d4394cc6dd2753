/*
 * A modal window lists super-rights rows from HKSuperTequanDataManager in a grid, reusing
 * HKUISuperTequanItem children and cloning cardClone when more are needed. It fills the grid on
 * open and on each EventRefersh_SuperTequanView event. The listener is removed on close. Clicking
 * the mask hides the tips object stored on the data manager and clears that shared reference.
 */
using CatLib;
using GameCoreLib;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.TequanHuoquView, LayerType = WindowLayerType.ModalWindow)]
public class HKUISuperTequanView : HKUIWindowBase
{
    /// <summary>
    /// 节点
    /// </summary>
    public UIGrid cardGrid;
    public GameObject cardClone;

    /// <summary>
    /// 遮罩
    /// </summary>
    public GameObject maskGo;

    private void Start()
    {
        // The click handler is attached in Start, once per instance, not on each open.
        UIEventListener.Get(maskGo.gameObject).onClick = EventClick_MaskGo;
    }

    public override void OnOpen()
    {
        base.OnOpen();
        RefershData();
    }

    protected override void RegisterEvent()
    {
        base.RegisterEvent();

        HKSingletonMonoBehaviour<HKEventController>.GetInstance().AddGlobleEventListener<object>(
                this, HKDispatcherEventDefine.EventRefersh_SuperTequanView,
                (o) =>
                {
                    RefershData();
                });
    }

    public void RefershData()
    {
        SetData();
    }

    private void SetData()
    {
        // The list is fetched fresh on every refresh, so the grid shows the data manager's current
        // rows.
        List<table_super_rights> dataList = HKSingletonMonoBehaviour<HKSuperTequanDataManager>.GetInstance().GetAllSuperTequanList();     
        List<Transform> childList = cardGrid.GetChildList();
     
        // Child i is reused when it exists; otherwise cardClone is copied under the grid, so the
        // child count only grows and extra children are hidden.
        for (int i = 0; i < dataList.Count; i++)
        {
            HKUISuperTequanItem item = null;
            if (i < childList.Count)
            {
                item = childList[i].gameObject.GetComponent<HKUISuperTequanItem>();
            }
            else
            {
                //创建新的
                GameObject go = Instantiate(cardClone) as GameObject;
                go.transform.localPosition = Vector3.zero;
                go.transform.parent = cardGrid.transform;
                // The local scale is reset after parenting because assigning a parent keeps the
                // world scale.
                go.transform.localScale = Vector3.one;

                item = go.GetComponent<HKUISuperTequanItem>();
            }
            item.gameObject.SetActive(true);

            table_super_rights _data = dataList[i];
            if (_data != null && null != item)
            {
                item.SetData(_data);    
            }               
        }

        if (childList.Count > dataList.Count)
        {
            // 多余的，隐藏
            for (int i = dataList.Count; i < childList.Count; i++)
            {
                childList[i].gameObject.SetActive(false);
            }
        }

        // The 0.2 second delay lets the grid reposition after the children's active states have
        // changed.
        vp_Timer.In(0.2f, () => {
            cardGrid.repositionNow = true;
        });
    }

    private void EventClick_MaskGo(GameObject _go)
    {
        // TipsGameObject is shared state on the data manager; hiding it and setting it to null
        // means a second mask click does nothing until another tips object is stored.
        if (HKSingletonMonoBehaviour<HKSuperTequanDataManager>.GetInstance().TipsGameObject != null)
        {
            HKSingletonMonoBehaviour<HKSuperTequanDataManager>.GetInstance().TipsGameObject.SetActive(false);
            HKSingletonMonoBehaviour<HKSuperTequanDataManager>.GetInstance().TipsGameObject = null;
        }
    }

    public override void OnClose()
    {
        // Here the listener is removed before the base close runs, unlike the other views.
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().RemoveGlobleEventListener(this, HKDispatcherEventDefine.EventRefersh_SuperTequanView);
        base.OnClose();
    }

}
