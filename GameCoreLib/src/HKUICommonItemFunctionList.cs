/*
 * Builds the action buttons of the common item tips window. SetData stores the parent window and
 * hides its buttons. While the bag window is open it then adds use, get-way, compose and sale
 * buttons, and repositions the grid. Each click handler reads the parent's itemDataL or
 * ItemDataModel, opens a follow-up window or dialog, then closes the tips window. SetData must run
 * first, since every Show and click method dereferences the stored parent.
 */
using UnityEngine;
using GameCoreLib;
using System;

public class HKUICommonItemFunctionList : MonoBehaviour
{
    /// <summary>
    /// Set only by SetData; everything below assumes it is non-null.
    /// </summary>
    HKUICommonItemTipsWindow parentWin;

    public void SetData(HKUICommonItemTipsWindow _parentWin)
    {
        if (null == _parentWin)
        {
            return;
        }
        parentWin = _parentWin;

        // Runs before any button is added, so each SetData rebuilds the list for the current item.
        parentWin.HideAllFunctionBtns();

        SetFunctionList();

        parentWin.buttonsGrid.Reposition();
    }

    //设置界面按钮
    void SetFunctionList()
    {
        //显示按钮列表
        if (HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.BagWindow))
        {
            ShowUseBtn();
            ShowGetWayBtn();
            ShowComboundBtn();
            ShowSaleBtn();
            
            parentWin.RefreshButtonsGrid();
        }
    }

    /// <summary>
    /// 使用按钮
    /// </summary>
    public void ShowUseBtn()
    {
        // Needs a bag item; itemDataL is set only by the HKItemDataL overload of the parent's
        // setItemData, so tips opened from a bare model get no use button.
        if (parentWin.itemDataL != null && parentWin.itemDataL.itemModel.IsUse())
        {
            parentWin.AddButton(HKI18NDefine.WB_team_daoju_shiyong, EventClick_BtnUse);
        }
    }
    /// <summary>
    /// 获取途径按钮
    /// </summary>
    public void ShowGetWayBtn()
    {
        // Added whatever item data the parent holds.
        parentWin.AddButton(HKI18NDefine.GetWayBtnTitle, EventClick_BtnGetWay);
    }

    /// <summary>
    /// 显示合成按钮
    /// </summary>
    public void ShowComboundBtn()
    {
        if (parentWin.itemDataL != null)
        {
            //为合成道具
            if (parentWin.itemDataL.itemModel.IsCompose())
            {
                parentWin.AddButton(HKI18NDefine.ComboundBtnTitle, EventClick_BtnCombound);
            }
        }
    }

    //显示出售按钮
    public void ShowSaleBtn()
    {
        if (parentWin.itemDataL != null)
        {
            if(parentWin.itemDataL.itemModel.IsSale()){
                parentWin.AddButton(HKI18NDefine.SaleBtnTitle, EventClick_BtnSale);
            }
        }
    }

    //使用按钮点击
    void EventClick_BtnUse()
    {
        if (parentWin.itemDataL != null)
        {
            CommonTools.UseItem(parentWin.itemDataL);
        }
        CloseSelf();
    }

    //途径面板点击
    void EventClick_BtnGetWay()
    {
        //打开获取途径
        if (parentWin.ItemDataModel != null)
        {
            HKUIItemFromWindow_New _win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKUIItemFromWindow_New>(HKUIDefine.WindowType.ItemFromWindow);
            if (null != _win)
            {
                _win.SetData(parentWin.ItemDataModel.id,false,0);
            }
        }
        CloseSelf();
    }

    //打开合成界面
    void EventClick_BtnCombound()
    {
        // Kind 29 opens the merge window on its default tab; kind 8 with child_kind 6 or 7 opens
        // it on the ShengXing or ShenLian tab. Each case needs its module to be open, and any
        // other kind just closes the tips.
        if (parentWin.ItemDataModel.IsCompose())
        {
            //免费的材料
            if (parentWin.ItemDataModel.kind == 29)
            {
                if (HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.ItemMerge, true))
                {
                    HKItemMergeWindow phItemsWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKItemMergeWindow>(HKUIDefine.WindowType.ItemMergeWindow);
                }
            }
            else if (parentWin.ItemDataModel.kind == 8)
            {
                if (parentWin.ItemDataModel.child_kind == 6 &&
                    HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.Merge_ShengXing, true))
                {
                    HKItemMergeWindow phItemsWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKItemMergeWindow>(HKUIDefine.WindowType.ItemMergeWindow);
                    phItemsWindow.SelectTabByModuleType(HKModuleDefine.moduleType.Merge_ShengXing);
                }

                if (parentWin.ItemDataModel.child_kind == 7 &&
                    HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.Merge_ShenLian, true))
                {
                    HKItemMergeWindow lhItemsWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKItemMergeWindow>(HKUIDefine.WindowType.ItemMergeWindow);
                    lhItemsWindow.SelectTabByModuleType(HKModuleDefine.moduleType.Merge_ShenLian);
                }
            }
        }
        CloseSelf();
    }

    /// <summary>
    /// 点击道具出售
    /// </summary>
    void EventClick_BtnSale()
    {
        //弹出出售确认界面
        if (parentWin.itemDataL != null)
        {
            // More than one copy opens the quantity confirm window for selling. Exactly one asks a
            // yes/no dialog whose yes sells one through ReqSaleItem. A count of zero only closes.
            if (parentWin.itemDataL.num > 1)
            {
                //可以出售多个
                HKItemOperationConfirmWindow_New itemOpWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKItemOperationConfirmWindow_New>(HKUIDefine.WindowType.ItemOperationConfirm);
                if (null != itemOpWindow)
                {
                    itemOpWindow.SetData(parentWin.itemDataL, HKItemOperationConfirmWindow_New.ItemOperateType.OperateSale);
                }
            }
            else if(parentWin.itemDataL.num == 1)
            {
                //直接出售一个
                string _msg = string.Format(HKI18NDefine.MakeSureSaleItem, GetCurrItemNameWithQuality());
                HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openCommonDialogWindow(ReqSaleItem, _msg);
            }
        }
        CloseSelf();
    }

    /// <summary>
    /// 关闭界面
    /// </summary>
    void CloseSelf()
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.CommonItemTipsWindow);
    }

    //获取当前道具的名称（带品质的颜色）
    string GetCurrItemNameWithQuality()
    {
        string itemName = string.Empty;

        if (parentWin.itemDataL != null)
        {
            // Wraps the name in an NGUI color tag, [hex]Name[-], using the grade's quality color;
            // it stays empty when there is no bag item.
            itemName = string.Format("[{0}]{1}[-]", HKItemDefine.GetQualityColorHex(parentWin.itemDataL.itemModel.grade), parentWin.itemDataL.itemModel.name_i18n);
        }

        return itemName;
    }

    void ReqSaleItem(bool _isYes, System.Object param)
    {
        // Only a yes answer sends the request, for the bag item's model id and quantity 1; param
        // is not used.
        if (_isYes)
        {
            HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().reqSaleItem(parentWin.itemDataL.itemModelId, 1);
        }
    }
}
