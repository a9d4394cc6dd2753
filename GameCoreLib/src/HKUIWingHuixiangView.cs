/*
 * Huixiang panel. On open it links the wing list and the huixiang part to this view and
 * initialises them. Selecting a wing in the list stores it in wingData, mirrors it to the parent
 * window and redraws the huixiang part, which reads wingData.
 */
using UnityEngine;

/// <summary>
/// 翅膀幻象面板: the wing list on one side and the huixiang (illusion) groups of the selected
/// wing on the other.
/// </summary>
[GameCoreLib.HKUITypeDefine(WindowType = HKUIDefine.WindowType.WingUpgradeHuixiang, LayerType = GameCoreLib.WindowLayerType.PrimaryWindow)]
public class HKUIWingHuixiangView : HKUIWingViewBase
{
    public HKUIWingPicGridPart wingPicGridPart;

    public HKUIWingHuixiangPart huixiangPart;

    /// <summary>
    /// 当前选中的翅膀; HKUIWingHuixiangPart reads it.
    /// </summary>
    [HideInInspector]
    public HKWingItemData wingData;

    public override void OnOpen()
    {
        base.OnOpen();
        // The previous selection is cleared before the parts initialise, so the huixiang part does
        // not show a wing from an earlier opening.
        wingData = null;
        if (null != wingPicGridPart)
        {
            wingPicGridPart.parentWin = this;
            wingPicGridPart.SetWingViewType(HKUIWingPicGridPart.WingViewType.WingHuixiangView);
            wingPicGridPart.InitData();
        }
        if (null != huixiangPart)
        {
            huixiangPart.parentWin = this;
            huixiangPart.InitData();
        }
    }

    public override void RefershData()
    {
        base.RefershData();
        if (null != wingPicGridPart)
        {
            // The list's current wing is taken before the list rebuilds, so the huixiang part,
            // refreshed after it, reads that wing.
            wingData = wingPicGridPart.currWingItemData;
            wingPicGridPart.RefershData();
        }
        if (null != huixiangPart)
        {
            huixiangPart.RefershData();
        }
    }

    public override void ClickWingPicItem(HKUIWingPicItem _picItem)
    {
        base.ClickWingPicItem(_picItem);
        // A click on an item without data is ignored and keeps the old selection.
        if (null == _picItem || null == _picItem.data)
        {
            return;
        }
        wingData = _picItem.data;
        if (null != winParent)
        {
            winParent.currWingData = wingData;
        }
        if (null != huixiangPart)
        {
            huixiangPart.RefershData();
        }
    }
}
