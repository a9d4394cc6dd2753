/*
 * Tab that lists recharge-shop entries of type 2 in a fixed set of item slots. SetData runs on
 * open and on OnRefresh and rebinds every slot. Refresh only updates each slot's button state
 * after a gift is claimed.
 */
using UnityEngine;

public class HKUIEveryDayBigGift : HKUIDailyGiftBase
{
    public HKUIEveryDayBigGiftItem[] items;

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
        var listData = DataBaseManager<HKRechargeShopManager, table_recharge_shop>.GetInstance().GetListByTypeId(2);


        // Slots beyond the data are hidden, and data beyond the slots is dropped by the break
        // below.
        for (int i = 0; i < items.Length; i++)
        {
            items[i].gameObject.SetActive(i < listData.Count);
        }
        for (int i = 0; i < listData.Count; i++)
        {
            if (items.Length <= i)
                break;
            table_recharge_shop currData = listData[i];
            items[i].SetData(currData);
        }
    }

    /// <summary>
    /// 礼物领取后刷新界面，状态改变
    /// </summary>
    public void Refresh()
    {
        for (int i = 0; i < items.Length; i++)
        {
            HKUIEveryDayBigGiftItem currItem = items[i];
            currItem.SetBtnState();
        }
    }
}
