using System.Collections.Generic;
using GameCoreLib;
using UnityEngine;

/// <summary>
/// The merged-server seven-day login gift page: one line per day with its rewards and receive
/// state (HKWealSevenDaysDataManager, HeFuModel gifts).
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.HefuSevenDaysGiftView, LayerType = WindowLayerType.ModalWindow)]
public class HKUIHefuSevenDaysGiftView : HKUIWindowBase
{
    public UIGrid dayGrid;
    public GameObject dayTemp;

    public override void OnOpen()
    {
        base.OnOpen();
        RefershData();
    }

    /// <summary>Rebuilds the day lines from the current states.</summary>
    public void RefershData()
    {
        if (dayGrid == null || dayTemp == null) return;
        List<HKWealSevenDaysDataItem> days = HKSingletonMonoBehaviour<HKWealSevenDaysDataManager>.GetInstance().GetItems(WealSevenGiftType.HeFuModel);
        var itemList = HKSingletonInst<HKNGUIGridTools>.GetInstance().GetCanUseItemList(dayGrid.gameObject);
        foreach (var day in days)
        {
            GameObject go = HKSingletonInst<HKNGUIGridTools>.GetInstance().GetNewItemObj(itemList, dayGrid.gameObject, dayTemp);
            UILabel label = go.GetComponentInChildren<UILabel>();
            if (label != null) label.text = string.Format("{0}  {1}", day.Id, day.ReceiveState);
        }
        HKSingletonInst<HKNGUIGridTools>.GetInstance().UnActiveUnuseItem(itemList);
        dayGrid.Reposition();
    }
}
