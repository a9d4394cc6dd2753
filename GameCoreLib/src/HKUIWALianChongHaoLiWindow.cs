/*
 * Shows one streak-recharge tier. SetData reads the tier's remaining seconds, streak day count and
 * reward rows from HKLianChongHaoLiDataManager, fills the labels and the pooled grid items, then
 * starts a one-second repeating countdown. Refresh replays SetData for the remembered tier, and
 * OnClose cancels the countdown.
 */
using System.Collections.Generic;
using GameCoreLib;
using UnityEngine;

/// <summary>
/// 连充豪礼 child window of the wonderful-activity window, shared by the 初级/中级/高级 tiers: the
/// tier's countdown, streak days and its rows with their states (HKLianChongHaoLiDataManager).
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.WALianChongHaoLiWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKUIWALianChongHaoLiWindow : HKUIWindowBase
{
    public UILabel labelCountDown;
    public UILabel labelLianXuNum;
    public UIGrid myGrid;
    public GameObject temp;

    /// <summary>
    /// None means SetData has not run yet, so Refresh does nothing until a tier has been set.
    /// </summary>
    private HKModuleDefine.moduleType currType = HKModuleDefine.moduleType.None;
    /// <summary>
    /// Remaining seconds, decremented locally once a second rather than read again from the
    /// manager.
    /// </summary>
    private int countDown;

    public override void OnClose()
    {
        base.OnClose();
        CloseTimer();
    }

    public void SetData(HKModuleDefine.moduleType _type)
    {
        currType = _type;
        var manager = HKSingletonMonoBehaviour<HKLianChongHaoLiDataManager>.GetInstance();
        countDown = manager.GetLastSecond(_type);
        // A negative remainder is shown as zero.
        if (labelCountDown != null) labelCountDown.text = CommonTools.GetDayHourMinuteBySecond(Mathf.Max(0, countDown));
        bool today;
        int day = manager.GetLianXuNum(_type, out today);
        if (labelLianXuNum != null) labelLianXuNum.text = string.Format("For [{1}]{0}[-] day(s)", day, HKFontColorDefine.H_1ECD9B);

        if (myGrid != null && temp != null)
        {
            // Pooled items are reused: each row takes the next free item or a new copy of temp,
            // and leftovers are deactivated afterwards, so repeated SetData calls do not grow the
            // grid.
            var itemList = HKSingletonInst<HKNGUIGridTools>.GetInstance().GetCanUseItemList(myGrid.gameObject);
            foreach (table_recharge_lianxu row in manager.GetListByType(_type))
            {
                GameObject go = HKSingletonInst<HKNGUIGridTools>.GetInstance().GetNewItemObj(itemList, myGrid.gameObject, temp);
                UILabel label = go.GetComponentInChildren<UILabel>();
                if (label != null) label.text = string.Format("{0}  {1}", row.days, manager.GetStateById(row.id));
            }
            HKSingletonInst<HKNGUIGridTools>.GetInstance().UnActiveUnuseItem(itemList);
            myGrid.Reposition();
        }

        // Cancelling first means a second SetData call does not leave two timers running, which
        // would count down twice per second.
        CloseTimer();
        InvokeRepeating("UpdatePassTime", 1f, 1f);
    }

    /// <summary>Redraws the tier shown, after the server's state of it changed.</summary>
    public void Refresh()
    {
        if (currType != HKModuleDefine.moduleType.None) SetData(currType);
    }

    void UpdatePassTime()
    {
        countDown--;
        if (labelCountDown != null) labelCountDown.text = CommonTools.GetDayHourMinuteBySecond(Mathf.Max(0, countDown));
        // The countdown stops at zero and the label stays at zero.
        if (countDown <= 0) CloseTimer();
    }

    void CloseTimer()
    {
        CancelInvoke("UpdatePassTime");
    }
}
