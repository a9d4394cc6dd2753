/*
 * Lists the hero's transform forms on the left toggles and keeps ViewItem as the form shown on the
 * right. Each open and each info update runs RefreshStateButtons. That method sorts the forms from
 * HKTurnManager's data by SortOrderId and matches them to the toggles by position. isOpen follows
 * OnOpen and OnClose for callers of IsOpen.
 */
using System.Collections.Generic;
using System.Linq;
using GameCoreLib;
using HKTurnedDefine;
using UnityEngine;

/// <summary>
/// 变身（转生）窗口：左边每种变身形态一个开关（StateButtons），选中的形态（ViewItem）显示在右边
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.TrunedWindow, LayerType = WindowLayerType.PrimaryWindow)]
public class HKUITurnedWindow : HKUIWindowBase
{
    /// <summary>
    /// 左边的形态开关
    /// </summary>
    public HKUITurnedWindowLeftToggle[] StateButtons = new HKUITurnedWindowLeftToggle[0];

    /// <summary>
    /// 当前查看的形态
    /// </summary>
    [HideInInspector]
    public HkTurnedItem ViewItem;

    /// <summary>
    /// What the window is showing (its ordinary view, or decompose).
    /// </summary>
    [HideInInspector]
    public HKTurnManager.WindowState _windowState = HKTurnManager.WindowState.Normal;

    private bool isOpen;

    /// <summary>
    /// 窗口是否打开着
    /// </summary>
    public bool IsOpen
    {
        get { return isOpen; }
    }

    public override void OnOpen()
    {
        base.OnOpen();
        isOpen = true;
        RefreshStateButtons();
    }

    public override void OnClose()
    {
        base.OnClose();
        isOpen = false;
    }

    public override void OnUpdateInfo()
    {
        base.OnUpdateInfo();
        RefreshStateButtons();
    }

    /// <summary>
    /// 按形态的排序把开关依次设成各形态：开启的为普通状态，没开启的锁住，多出来的开关锁住；
    /// 选中当前查看的形态（没有时为第一个开启的形态）
    /// </summary>
    private void RefreshStateButtons()
    {
        HKTurnedData data = HKSingletonMonoBehaviour<HKTurnManager>.GetInstance().data;
        // No data gives an empty list, which locks every toggle and leaves ViewItem as it was.
        List<HkTurnedItem> items = null != data
            ? data.turnedItems.Values.OrderBy(item => item.SortOrderId).ToList()
            : new List<HkTurnedItem>();

        HKUITurnedWindowLeftToggle select = null;
        for (int i = 0; i < StateButtons.Length; i++)
        {
            HKUITurnedWindowLeftToggle toggle = StateButtons[i];
            if (null == toggle)
            {
                continue;
            }
            // The stored index lets the selected toggle be mapped back to its form in items after
            // the loop.
            toggle.MyIndex = i;
            if (i >= items.Count)
            {
                // Toggles beyond the last form get state None and are locked.
                toggle.occ = HKSpriteDefine.HKPlayerState.None;
                toggle.ToLock();
                continue;
            }
            HkTurnedItem item = items[i];
            toggle.Init(item.turnedType);
            if (item.IsOpen)
            {
                toggle.ToNormal();
                // The first open form is taken as a fallback and replaced if the viewed form comes
                // later; e.g. forms A, B and C all open with B viewed picks A, then B.
                if (null == select || (null != ViewItem && ViewItem.turnedType == item.turnedType))
                {
                    select = toggle;
                }
            }
            else
            {
                // A form that is not open gets ToUnLock, unlike the spare toggles, which get
                // ToLock.
                toggle.ToUnLock();
            }
        }

        if (null != select)
        {
            // ViewItem is replaced by the object from the fresh list; if the viewed form is no
            // longer open, the first open form takes its place.
            ViewItem = items[select.MyIndex];
            select.ToSelected();
        }
    }
}
