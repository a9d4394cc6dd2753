/*
 * Main wing panel. OnOpen clears the selection, makes the list, info and model parts treat this
 * view as their parent, and initialises them. RefershData rebuilds the list and hands it the
 * remembered wing so that it selects it again. A click on a list item stores the wing, mirrors it
 * to the parent window's currWingData, and refreshes the info part, the model and the window's
 * function buttons, in that order. GetWingPicItemById and SelectPicItem find or highlight a list
 * item by wing id.
 */
using UnityEngine;

/// <summary>
/// 翅膀首页的主面板：左边的翅膀列表、中间的模型、右边选中翅膀的信息（未激活时合成，激活后升级）
/// </summary>
public class HKUIWingMainView : HKUIWingViewBase
{
    /// <summary>
    /// 翅膀列表
    /// </summary>
    public HKUIWingPicGridPart wingPicGridPart;

    /// <summary>
    /// 选中翅膀的信息
    /// </summary>
    public HKUIWingInfoPart wingInfoPart;

    /// <summary>
    /// 翅膀模型
    /// </summary>
    public HKUIWingModelPart wingModelPart;

    /// <summary>
    /// 当前选中的翅膀
    /// </summary>
    [HideInInspector]
    public HKWingItemData currWingItemData;

    /// <summary>
    /// 打开时清掉上次的选中，部件认本界面为父界面
    /// </summary>
    public override void OnOpen()
    {
        base.OnOpen();
        currWingItemData = null;
        // All parent links are set before any part initialises, so every InitData below runs with
        // its parent already linked.
        SetPartParent(wingPicGridPart);
        SetPartParent(wingInfoPart);
        SetPartParent(wingModelPart);
        if (null != wingPicGridPart)
        {
            wingPicGridPart.SetWingViewType(HKUIWingPicGridPart.WingViewType.WingMainView);
            wingPicGridPart.InitData();
        }
        if (null != wingInfoPart)
        {
            wingInfoPart.InitData();
        }
        if (null != wingModelPart)
        {
            // The model part is given the view type directly, while the list receives it through
            // SetWingViewType.
            wingModelPart.currViewType = HKUIWingPicGridPart.WingViewType.WingMainView;
            wingModelPart.InitData();
        }
    }

    private void SetPartParent(HKUIWingPartBase _part)
    {
        if (null != _part)
        {
            _part.parentWin = this;
        }
    }

    /// <summary>
    /// 重建翅膀列表；列表会重新选中当前翅膀（没有时选第一个），选中时刷新信息与模型
    /// </summary>
    public override void RefershData()
    {
        base.RefershData();
        if (null != wingPicGridPart)
        {
            // Keep the selection across refreshes: the list selects currWingItemData again.
            if (null != currWingItemData)
            {
                // When nothing is selected yet, the list keeps its own current wing.
                wingPicGridPart.currWingItemData = currWingItemData;
            }
            wingPicGridPart.RefershData();
        }
    }

    /// <summary>
    /// 选中一个翅膀：记下它，告诉窗口，刷新信息、模型与按钮
    /// </summary>
    public override void ClickWingPicItem(HKUIWingPicItem _picItem)
    {
        base.ClickWingPicItem(_picItem);
        if (null == _picItem || null == _picItem.data)
        {
            return;
        }
        currWingItemData = _picItem.data;
        if (null != winParent)
        {
            winParent.currWingData = currWingItemData;
        }
        if (null != wingInfoPart)
        {
            wingInfoPart.RefershData();
        }
        if (null != wingModelPart)
        {
            wingModelPart.RefershWingModelData(currWingItemData);
        }
        // The buttons are refreshed last, after the info and model parts already show the new
        // wing.
        if (null != winParent)
        {
            winParent.SetFuncBtnsShow();
        }
    }

    /// <summary>
    /// 列表中显示该翅膀的那一项；不在列表中时为null
    /// </summary>
    public HKUIWingPicItem GetWingPicItemById(int _wingId)
    {
        if (null == wingPicGridPart)
        {
            return null;
        }
        // This is a linear search over the list items: items without data are skipped, and the
        // first item whose wing id matches is returned.
        foreach (HKUIWingPicItem item in wingPicGridPart.WingPicItemInList)
        {
            if (null != item && null != item.data && item.data.Id == _wingId)
            {
                return item;
            }
        }
        return null;
    }

    /// <summary>
    /// 在列表中标出该翅膀，并滚动到它
    /// </summary>
    public void SelectPicItem(int _wingId)
    {
        // The wing must exist in HKWingDataManager; an unknown id leaves the list unchanged.
        HKWingItemData data = HKSingletonMonoBehaviour<HKWingDataManager>.GetInstance().GetWingItemById(_wingId);
        if (null == data || null == wingPicGridPart)
        {
            return;
        }
        HKUIWingPicItem item = HKUIWingPicItemTool.SetItemSelect(wingPicGridPart.WingPicItemInList, data);
        // Only the list's selection and scroll position change, and only when SetItemSelect found
        // a matching item; this view's currWingItemData and the info and model parts are not
        // updated here.
        if (null != item)
        {
            wingPicGridPart.currWingItemData = data;
            wingPicGridPart.currWingPicItem = item;
            HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().GotoScrollIViewtemPosition(item.gameObject);
        }
    }
}
