/*
 * A modal window lists month card shop rows from HKMonthCardDataManager in a grid, with one
 * HKUIMonthCardItem per row. It fills the grid when it opens and again on each
 * EventRefersh_SuperTequanView event. It removes that listener when it closes. Grid children are
 * reused by index, and cardClone is copied when there are more rows than children.
 */
using CatLib;
using GameCoreLib;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.MothCardView, LayerType = WindowLayerType.ModalWindow)]
public class HKUIMonthCardView : HKUIWindowBase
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

        // This is the same event the super tequan and tequan welfare views listen for, so one
        // dispatch refreshes every such window that is registered.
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
        List<table_recharge_shop> dataList = HKSingletonMonoBehaviour<HKMonthCardDataManager>.GetInstance().GetMonthCardList();     
        List<Transform> childList = cardGrid.GetChildList();
     

        // Example: with 3 rows and 1 child, child 0 is reused and two clones are added; with 1 row
        // and 3 children, children 1 and 2 are hidden below.
        for (int i = 0; i < dataList.Count; i++)
        {
            HKUIMonthCardItem item = null;
            if (i < childList.Count)
            {
                item = childList[i].gameObject.GetComponent<HKUIMonthCardItem>();
            }
            else
            {
                //创建新的
                GameObject go = Instantiate(cardClone) as GameObject;
                go.transform.localPosition = Vector3.zero;
                go.transform.parent = cardGrid.transform;
                // Setting the parent keeps the clone's world scale, so the local scale is reset
                // afterwards to match the grid.
                go.transform.localScale = Vector3.one;

                item = go.GetComponent<HKUIMonthCardItem>();
            }
            item.gameObject.SetActive(true);

            table_recharge_shop _data = dataList[i];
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

        // The grid is repositioned after a 0.2 second delay rather than at once, so clones and
        // newly shown or hidden children are laid out together.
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
