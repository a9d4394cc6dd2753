/*
 * Fills the VIP weekly-pack tab. It loads the week-pack rows once, caches them, and shows at most
 * the first four in a grid. Each item is marked bought when its vip_level is in hasBuyWeekPack.
 * Each item also gets a callback that raises canBuyNum, and SetRedPoint then lights red point slot
 * 1 when that count is above zero.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

/// <summary>
/// VIP周礼包
/// </summary>
public class HKUIVIPWeekPack : HKUIVIPBase
{
    [SerializeField]
    public UIGrid myGrid;
    [SerializeField]
    public GameObject temp;

    int canBuyNum = 0;
    List<table_vip> showDatas = new List<table_vip>();
    /// <summary>
    /// 当tab被选中时被调用 
    /// </summary>
    /// <param name="_index"></param>
    public override void SetIndex(int _index)
    {
        base.SetIndex(_index);
    }

    public override void SetData()
    {
        // Rows load only while the cache is empty, so later calls reuse the same list.
        if(showDatas.Count<=0)
            showDatas = DataBaseManager<HKVipDataManager, table_vip>.GetInstance().GetWeakPackDatas();
        // The count is capped at four. Example: 6 rows give 4 items, and 3 rows give 3.
        int num = showDatas.Count > 4 ? 4 : showDatas.Count;
        if (showDatas.Count > 0)
        {
            // The count is reset before each rebuild so it covers only this pass. With no rows it
            // keeps its previous value.
            canBuyNum = 0;
            var itemList = HKSingletonInst<HKNGUIGridTools>.GetInstance().GetCanUseItemList(myGrid.gameObject);
            for (int j = 0; j < num; j++)
            {
                GameObject tempItem = HKSingletonInst<HKNGUIGridTools>.GetInstance().GetNewItemObj(itemList, myGrid.gameObject, temp);
                HKVipWeakPackageItem lt = tempItem.GetComponent<HKVipWeakPackageItem>();
                table_vip p = showDatas[j];
                bool b = false;
                if (HKSingletonMonoBehaviour<HKUIVIPManager>.GetInstance().hasBuyWeekPack.Contains((int)p.vip_level))
                {
                    b = true;
                }
                // canBuyNum rises only when the item invokes this callback, and SetRedPoint reads
                // it right after the loop.
                lt.SetData(p, b,()=> {
                    canBuyNum++;
                });
            }
            HKSingletonInst<HKNGUIGridTools>.GetInstance().UnActiveUnuseItem(itemList);
            myGrid.Reposition();
        }
        SetRedPoint();
    }

    void SetRedPoint()
    {
        // This is the same slot 1 that HKUIVIPSuperPrivilege sets, so whichever tab refreshes last
        // decides the red point.
        if (canBuyNum > 0)
        {
            HKSingletonMonoBehaviour<HKUIVIPManager>.GetInstance().RefershRedPoint(1, true);
        }
        else
        {
            HKSingletonMonoBehaviour<HKUIVIPManager>.GetInstance().RefershRedPoint(1, false);
        }
    }
}
