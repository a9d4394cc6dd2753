/*
 * A modal window lists tequan welfare rows from HKSuperTequanDataManager in a grid, with one
 * HKUITequanWealItem per row. It fills the grid on open and on each EventRefersh_SuperTequanView
 * event. The listener is removed on close. Existing children are reused by index, cardClone is
 * copied for the extra rows, and leftover children are hidden.
 */
using CatLib;
using GameCoreLib;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.TequanFuliView, LayerType = WindowLayerType.ModalWindow)]
public class HKUITequanWealView : HKUIWindowBase
{
    /// <summary>
    /// 节点
    /// </summary>
    public UIGrid cardGrid;
    public GameObject cardClone;

    public override void OnOpen()
    {
        base.OnOpen();
        RefershData();
    }

    protected override void RegisterEvent()
    {
        base.RegisterEvent();

        // It shares the super tequan refresh event, so a dispatch of that event also refills this
        // list.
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
        List<table_super_rights> dataList = HKSingletonMonoBehaviour<HKSuperTequanDataManager>.GetInstance().GetAllTequanWealList();
        List<Transform> childList = cardGrid.GetChildList();

        // Example: with 2 rows and 4 children, children 0 and 1 are reused and shown, and children
        // 2 and 3 are hidden afterwards.
        for (int i = 0; i < dataList.Count; i++)
        {
            HKUITequanWealItem item = null;
            if (i < childList.Count)
            {
                item = childList[i].gameObject.GetComponent<HKUITequanWealItem>();
            }
            else
            {
                //创建新的
                GameObject go = Instantiate(cardClone) as GameObject;
                go.transform.localPosition = Vector3.zero;
                go.transform.parent = cardGrid.transform;
                // Parenting keeps the world scale, so the local scale is set afterwards to fit the
                // grid.
                go.transform.localScale = Vector3.one;

                item = go.GetComponent<HKUITequanWealItem>();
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

        // The grid layout is requested 0.2 seconds later, so repositioning sees the final set of
        // active children.
        vp_Timer.In(0.2f, () => {
            cardGrid.repositionNow = true;
        });
    }

    public override void OnClose()
    {
        base.OnClose();
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().RemoveGlobleEventListener(this, HKDispatcherEventDefine.EventRefersh_SuperTequanView);
    }

}
