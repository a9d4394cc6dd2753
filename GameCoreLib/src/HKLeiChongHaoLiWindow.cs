using System.Collections.Generic;
using GameCoreLib;
using UnityEngine;

/// <summary>
/// 累充豪礼 / 累消豪礼 child window of the wonderful-activity window: one shared window that lists
/// either the top-up tiers or the spending tiers (HKWonderfulActivityDataManager.leiChongList /
/// leiXiaoList) with their progress and state.
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.WALeiChongHaoLiWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKLeiChongHaoLiWindow : HKUIWindowBase
{
    public UIGrid myGrid;
    public GameObject temp;
    public UILabel titleTipLabel;

    /// <summary>True while the spending (累消) list is shown, false for the top-up (累充) list.</summary>
    private bool showLeiXiao;

    public void ShowLeiChong()
    {
        showLeiXiao = false;
        RefreshWinData();
    }

    public void ShowLeiXiao()
    {
        showLeiXiao = true;
        RefreshWinData();
    }

    /// <summary>Rebuilds the list that is shown from the data manager's current tiers.</summary>
    public void RefreshWinData()
    {
        var manager = HKSingletonMonoBehaviour<HKWonderfulActivityDataManager>.GetInstance();
        List<HKRechargeAddUpVo> list = showLeiXiao ? manager.leiXiaoList : manager.leiChongList;
        if (myGrid == null || temp == null) return;
        var itemList = HKSingletonInst<HKNGUIGridTools>.GetInstance().GetCanUseItemList(myGrid.gameObject);
        foreach (var vo in list)
        {
            GameObject go = HKSingletonInst<HKNGUIGridTools>.GetInstance().GetNewItemObj(itemList, myGrid.gameObject, temp);
            // Each row is a tier item (HKAddUpItem): its title, progress, rewards and claim button.
            go.GetComponent<HKAddUpItem>().SetData(vo);
        }
        HKSingletonInst<HKNGUIGridTools>.GetInstance().UnActiveUnuseItem(itemList);
        myGrid.Reposition();
    }
}
