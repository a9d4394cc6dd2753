/*
 * Modal popup listing rewards, opened through HKCopyOfMaterialManager.ShowSaoDangUI and filled by
 * SetData. The background layer and the close button both close it.
 */
using System.Collections.Generic;
using UnityEngine;
using HKUINavigationManager = GameCoreLib.HKUINavigationManager;

[GameCoreLib.HKUITypeDefine(WindowType = HKUIDefine.WindowType.GongXiHuoDeWindow, LayerType = GameCoreLib.WindowLayerType.ModalWindow)]

public class HKUIGongXiGetWindow : HKUIWindowBase
{
    public UIButton m_closeLayerButton;
    public UIButton closeBtn;
    public UIGrid Grid;
    public GameObject Clone;
    public UISlider slider;

    void Start()
    {
        EventDelegate.Add(m_closeLayerButton.onClick, CloseLayer);
        EventDelegate.Add(closeBtn.onClick, CloseLayer);
    }

    void CloseLayer()
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.GongXiHuoDeWindow, true);
    }

    public void SetData(List<RewardItem> allData)
    {
        // An empty list leaves the grid as it was, including any items from an earlier call.
        if (allData.Count > 0)
        {
            // Pooled children are reused before Clone is instantiated; unused ones are deactivated
            // and the grid repositioned so the shown items line up.
            List<GameObject> canUseItem = HKSingletonInst<HKNGUIGridTools>.GetInstance().GetCanUseItemList(Grid.gameObject);
            for (int i = 0; i < allData.Count; i++)
            {
                GameObject obj = HKSingletonInst<HKNGUIGridTools>.GetInstance().GetNewItemObj(canUseItem, Grid.gameObject, Clone);
                HKDarkTowerFloorRewardItem myItem = obj.GetComponent<HKDarkTowerFloorRewardItem>();
                myItem.SetData(allData[i], 0);
            }
            HKSingletonInst<HKNGUIGridTools>.GetInstance().UnActiveUnuseItem(canUseItem);
            Grid.Reposition();
        }
    }
}
