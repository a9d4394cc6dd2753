/*
 * Shows the resource-recovery window: opening it or receiving the refresh event rebuilds a grid of
 * row items from the manager's sorted list, and two buttons recover every entry at once with gold
 * or diamonds. Row objects are reused from the grid's children and instantiated only when the list
 * outgrows them; surplus rows are hidden, not destroyed. The empty or filled state of the panel
 * also drives the quick-find buttons, which check noResourceRecover to decide whether there is
 * anything to recover.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ElnoDex;

[GameCoreLib.HKUITypeDefineAttribute(WindowType = HKUIDefine.WindowType.ResourceRecoverView, LayerType = GameCoreLib.WindowLayerType.ModalWindow)]
public class HKUIResourceRecoverView : HKUIWindowBase {
    public UIGrid resourceRecoverGrid;

    public UIScrollBar resourceRecoverScrollBar;

    public GameObject resourceRecoverItemClone;

    public UIButton btnQuickFreeFind;

    public UILabel btnFreeTitle;

    public UIButton btnQuickDiamondFind;

    public UILabel btnDiamondTitle;

    public GameObject hasResourceRecover;

    public GameObject noResourceRecover;

    public GameObject fx01;

    public GameObject fx02;

    /// <summary>
    /// Rebuilt from the grid's children on every refresh, so its order follows GetChildList and
    /// index i maps to the row showing dataList[i].
    /// </summary>
    public System.Collections.Generic.List<HKUIResourceRecoverItem> cacheResourceRecoverItems = new System.Collections.Generic.List<HKUIResourceRecoverItem>();

    // Use this for initialization
    void Start() {
        EventDelegate.Add(btnQuickFreeFind.onClick, EventClick_QuickGoldFindBtn);
        EventDelegate.Add(btnQuickDiamondFind.onClick, EventClick_QuickDiamondFindBtn);
    }

    public override void OnOpen() {
        base.OnOpen();
        RefershData();
    }

    protected override void RegisterEvent() {
        base.RegisterEvent();

        // Lets other code rebuild the list without reopening the window.
        OnEvent(HKDispatcherEventDefine.EventRefersh_ResourceRecoverView, delegate (object o) {
            RefershData();
        });
    }

    public void RefershData() {
        SetResourceRecoverListData();
    }

    //设置资源恢复列表数据
    void SetResourceRecoverListData() {
        System.Collections.Generic.List<HKResourceRecoverDataItem> dataList = HKSingletonMonoBehaviour<HKResourceRecoverDataManager>.GetInstance().GetAllResourceRecoverData();

        if(dataList.Count > 0) {
            hasResourceRecover.gameObject.SetActive(true);
            noResourceRecover.gameObject.SetActive(false);
            //把grid下面的数据对象都放回缓存列表
            ClearAllGridItems2Cache();

            //新建EntryItem到Grid
            for (System.Int32 i = 0; i < dataList.Count; i++) {
                HKUIResourceRecoverItem tempRecoverItem;

                //判断是否需要新建一个EntryItem
                if (i < cacheResourceRecoverItems.Count) {
                    tempRecoverItem = cacheResourceRecoverItems[i];
                }
                else {
                    //新实例一个物品数据
                    GameObject obj = GameObject.Instantiate(resourceRecoverItemClone) as GameObject;

                    //设置转换信息
                    obj.transform.parent = resourceRecoverGrid.transform;
                    // New rows are parented under the grid and reset to zero local position and
                    // unit scale, then added to the cache so a later pass can reuse them.
                    obj.transform.localPosition = Vector3.zero;
                    obj.transform.localScale = Vector3.one;

                    //获取脚本
                    tempRecoverItem = obj.GetComponent<HKUIResourceRecoverItem>();

                    cacheResourceRecoverItems.Add(tempRecoverItem);
                }

                tempRecoverItem.gameObject.SetActive(true);

                tempRecoverItem.name = i.ToString();

                tempRecoverItem.SetData(dataList[i]);
            }

            // Rows beyond the current list, left from a longer earlier list, are hidden; e.g. with
            // 5 cached rows and 3 entries, rows 3 and 4 are deactivated.
            for (System.Int32 i = dataList.Count; i < cacheResourceRecoverItems.Count; i++) {
                cacheResourceRecoverItems[i].gameObject.SetActive(false);
            }

            // Asks the NGUI grid to lay out its children again now that rows were shown, hidden or
            // added.
            resourceRecoverGrid.repositionNow = true;

            //重置滑动条位置
            vp_Timer.In(0.2f, delegate () {
                // The scroll bar is set back to 0 after a 0.2 second vp_Timer delay rather than
                // immediately.
                resourceRecoverScrollBar.value = 0;
            });

            fx01.SetActive(true);
            fx02.SetActive(true);
            btnQuickFreeFind.GetComponent<UISprite>().spriteName = "DC_UI_Com_Button_Gold";
            btnQuickDiamondFind.GetComponent<UISprite>().spriteName = "DC_UI_Com_Button_Gold";
        }
        else {
            // With nothing to recover, the list panel is swapped for the empty panel, effects are
            // turned off and both quick buttons get the blue sprite and the lighter title color.
            hasResourceRecover.gameObject.SetActive(false);
            noResourceRecover.gameObject.SetActive(true);
            fx01.SetActive(false);
            fx02.SetActive(false);
            btnQuickFreeFind.GetComponent<UISprite>().spriteName = "DC_UI_Com_Button_Blue";
            btnQuickDiamondFind.GetComponent<UISprite>().spriteName = "DC_UI_Com_Button_Blue";
            btnFreeTitle.color = HKFontColorDefine.ToRGBColor(HKFontColorDefine.H_C7E9EF);
            btnDiamondTitle.color = HKFontColorDefine.ToRGBColor(HKFontColorDefine.H_C7E9EF);
        }

    }

    //把grid下面的数据对象都放回缓存列表
    void ClearAllGridItems2Cache() {
        // Starts from an empty cache and adds only children carrying HKUIResourceRecoverItem, so
        // other children under the grid are ignored.
        cacheResourceRecoverItems.Clear();
        for (System.Int32 i = 0; i < resourceRecoverGrid.GetChildList().Count; i++) {
            Transform trans = resourceRecoverGrid.GetChildList()[i];
            GameObject itemObj = trans.gameObject;
            if (null != itemObj) {
                HKUIResourceRecoverItem tempResRecoveItem = itemObj.GetComponent<HKUIResourceRecoverItem>();

                //添加到缓存列表
                if (null != tempResRecoveItem) {
                    cacheResourceRecoverItems.Add(tempResRecoveItem);
                }
            }
        }
    }

    #region 按钮操作
    //快速寻回
    void EventClick_QuickGoldFindBtn() {
        // The empty panel being active is this method's only test for nothing to recover, so it
        // relies on the last SetResourceRecoverListData call.
        if(noResourceRecover.gameObject.activeInHierarchy) {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(HKI18NDefine.NoResourceRecover2Find, 0);
            return;
        }

        // The hero's gold must cover the combined gold total of all counted entries; then one
        // quick-find request and one liveness request are sent, both with type 1, whether or not a
        // liveness entry is listed.
        if(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.gold >= HKSingletonMonoBehaviour<HKResourceRecoverDataManager>.GetInstance().GetQuickFindAllNeedGoldCount()) {
            HKRequestManager.getInstance().RequestResourceRecoverQuickFind(1);
            HKRequestManager.getInstance().RequestLivenessRecoverFind(1);
        }
        else {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(HKI18NDefine.NoEnoughGoldResource, 0);
        }
    }
    //快速钻石寻回
    void EventClick_QuickDiamondFindBtn() {
        if (noResourceRecover.gameObject.activeInHierarchy) {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(HKI18NDefine.NoResourceRecover2Find, 0);
            return;
        }

        System.Int32 diamondCost = HKSingletonMonoBehaviour<HKResourceRecoverDataManager>.GetInstance().GetQuickFindAllNeedDiamondCount();
        if(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.BindDiamond >= diamondCost) {
            HKRequestManager.getInstance().RequestResourceRecoverQuickFind(2);
            HKRequestManager.getInstance().RequestLivenessRecoverFind(2);
        }
        else {
            // Same shortfall flow as a single row: bound diamonds first, then the remainder
            // against ordinary diamonds, with the dialog either sending both type 2 requests or
            // opening the recharge window.
            System.Int32 buzuCost = diamondCost - HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.BindDiamond;

            System.Boolean isDiamondGou = false;

            System.String tipsStr = System.String.Empty;
            System.String confirmStr = System.String.Empty;
            if (HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.Diamond >= buzuCost) {
                isDiamondGou = true;
                tipsStr = System.String.Format(HKI18NDefine.FenzuanBuzuCostZuanshi, buzuCost);
                confirmStr = "Confirm";
            }
            else {
                tipsStr = HKI18NDefine.FenzuanZuanshiDoubugou;
                confirmStr = HKI18NDefine.FirstRechargeBtn01;
            }

            HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openCommonDialogWindow(delegate (System.Boolean i, System.Object j) {
                if (i) {
                    if (isDiamondGou) {
                        HKRequestManager.getInstance().RequestResourceRecoverQuickFind(2);
                        HKRequestManager.getInstance().RequestLivenessRecoverFind(2);
                    }
                    else {
                        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.RechargeWindow);
                    }
                }
            }, tipsStr, null, "Consider", confirmStr, NGUIText.Alignment.Center);
        }
    }
    #endregion

}
