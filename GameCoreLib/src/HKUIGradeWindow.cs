/*
 * Fills the result window from a GradeInfo and closes the window when OK or close is pressed,
 * running the matching callback. ShowGrade stores the callbacks before anything else, so the
 * buttons still work when info is null. The attribute and goods rows are built through
 * HKNGUIGridTools from each grid's children and its template. Start binds the buttons to lambdas
 * that read the callback fields at click time, so the latest ShowGrade call decides what runs.
 */
using System;
using System.Collections.Generic;
using GameCoreLib;
using UnityEngine;

/// <summary>
/// The shared result (结算) window: win/lose text, pass time, the reward attributes and goods of
/// a GradeInfo; its buttons run the callbacks given with the data (or just close it).
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.GradeWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKUIGradeWindow : HKUIWindowBase
{
    public UILabel resultLabel;
    public GameObject timeObj;
    public UILabel timeLabel;
    public UIGrid attrGrid;
    public GameObject attrTemp;
    public UIGrid goodsGrid;
    public GameObject goodsTemp;
    public UIButton okBtn;
    public UIButton closeBtn;

    private GradeInfo info;
    private Action okCallBack;
    private Action closeCallBack;

    private void Start()
    {
        // The lambdas read okCallBack and closeCallBack when clicked, not when bound, so callbacks
        // set after Start are the ones that run.
        if (okBtn != null) EventDelegate.Add(okBtn.onClick, () => Finish(okCallBack));
        if (closeBtn != null) EventDelegate.Add(closeBtn.onClick, () => Finish(closeCallBack));
    }

    /// <summary>Shows a result; the callbacks run on the OK / close button before the window closes.</summary>
    public void ShowGrade(GradeInfo _info, Action _okCallBack, Action _closeCallBack)
    {
        info = _info;
        okCallBack = _okCallBack;
        closeCallBack = _closeCallBack;
        // With no info, the labels and grids keep what they showed before.
        if (info == null) return;

        if (resultLabel != null) resultLabel.text = info.winText;
        // The time row shows only when info asks for it and there is a time to show: a
        // non-negative passTime or a preset string.
        if (timeObj != null) timeObj.SetActive(info.showTimeObj && (info.passTime >= 0 || !string.IsNullOrEmpty(info.passTimeStr)));
        if (timeLabel != null)
        {
            // A preset string wins over passTime. A negative passTime is clamped to 0, and the
            // cast to int drops any fraction.
            timeLabel.text = !string.IsNullOrEmpty(info.passTimeStr)
                ? info.passTimeStr
                : CommonTools.GetTimeStr(Mathf.Max(0, (int)info.passTime));
        }

        if (attrGrid != null && attrTemp != null)
        {
            // Rows come from the grid's existing children through HKNGUIGridTools, with attrTemp
            // as the template; the goods grid below uses the same three calls.
            var itemList = HKSingletonInst<HKNGUIGridTools>.GetInstance().GetCanUseItemList(attrGrid.gameObject);
            foreach (var pair in info.attrList)
            {
                GameObject go = HKSingletonInst<HKNGUIGridTools>.GetInstance().GetNewItemObj(itemList, attrGrid.gameObject, attrTemp);
                UILabel label = go.GetComponentInChildren<UILabel>();
                // Each row shows key and value, e.g. key Attack with value 50 reads "Attack +50".
                if (label != null) label.text = string.Format("{0} +{1}", pair.Key, pair.Value);
            }
            HKSingletonInst<HKNGUIGridTools>.GetInstance().UnActiveUnuseItem(itemList);
            attrGrid.Reposition();
        }

        if (goodsGrid != null && goodsTemp != null)
        {
            var itemList = HKSingletonInst<HKNGUIGridTools>.GetInstance().GetCanUseItemList(goodsGrid.gameObject);
            foreach (var pair in info.goodsList)
            {
                GameObject go = HKSingletonInst<HKNGUIGridTools>.GetInstance().GetNewItemObj(itemList, goodsGrid.gameObject, goodsTemp);
                HKUIItem item = go.GetComponent<HKUIItem>();
                if (item != null)
                {
                    // Each goods row shows the item from the key and the count from the value,
                    // tagged with this window's type.
                    item.SetData(pair.Key, CommonTools.HKUIItemType.ShowItemInfomation, HKUIDefine.WindowType.GradeWindow).SetItemCountAlone(pair.Value, true);
                }
            }
            HKSingletonInst<HKNGUIGridTools>.GetInstance().UnActiveUnuseItem(itemList);
            goodsGrid.Reposition();
        }
    }

    private void Finish(Action _callBack)
    {
        // The window closes before the callback runs, so a callback that opens another window does
        // so after this one is closed.
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.GradeWindow, true);
        if (_callBack != null) _callBack();
    }
}
