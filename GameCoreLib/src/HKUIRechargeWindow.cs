using System.Collections.Generic;
using GameCoreLib;
using UnityEngine;

/// <summary>
/// 充值界面: one HKRechargeItem per top-up offer of the recharge shop; a click on an offer buys
/// it. Refersh redraws the offers after a purchase changed their badges.
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.RechargeWindow, LayerType = WindowLayerType.PrimaryWindow)]
public class HKUIRechargeWindow : HKUIWindowBase
{
    public UIButton backBtn;
    public UIGrid grid;
    public HKRechargeItem itemPre;

    void Awake()
    {
        EventDelegate.Add(backBtn.onClick, OnBackClick);
    }

    public override void OnOpen()
    {
        base.OnOpen();
        Refersh();
    }

    public void Refersh()
    {
        List<table_recharge_shop> list = DataBaseManager<HKRechargeShopManager, table_recharge_shop>.GetInstance().GetAllData();
        // GetAllData follows the table's dictionary order; the offers are shown by view_order.
        list.Sort((a, b) => a.view_order.CompareTo(b.view_order));
        List<GameObject> canUse = HKNGUIGridTools.GetInstance().GetCanUseItemList(grid.gameObject);
        for (int i = 0; i < list.Count; i++)
        {
            GameObject obj = HKNGUIGridTools.GetInstance().GetNewItemObj(canUse, grid.gameObject, itemPre.gameObject);
            obj.GetComponent<HKRechargeItem>().SetData(list[i]);
            UIEventListener.Get(obj).onClick = OnItemClick;
        }
        HKNGUIGridTools.GetInstance().UnActiveUnuseItem(canUse);
        grid.Reposition();
    }

    void OnItemClick(GameObject _go)
    {
        HKRechargeItem item = _go.GetComponent<HKRechargeItem>();
        if (null != item && null != item.myData)
        {
            HKSingletonMonoBehaviour<HKRechargeManager>.GetInstance().OnBuy(item.myData.id.ToString());
        }
    }

    void OnBackClick()
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.RechargeWindow);
    }
}
