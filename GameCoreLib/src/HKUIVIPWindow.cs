using System.Collections.Generic;
using GameCoreLib;
using UnityEngine;

/// <summary>
/// The VIP window: its pages (vipWindows[0] top rebate / super pack, vipWindows[1] VIP exclusive /
/// week pack, as HKUIVIPManager reads them) and one tab per page with a red point.
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.VipRechargeWindow, LayerType = WindowLayerType.PrimaryWindow)]
public class HKUIVIPWindow : HKUIWindowBase
{
    public HKUIVIPBase[] vipWindows = new HKUIVIPBase[0];
    public HKUIVIPTypeItem[] typeItems = new HKUIVIPTypeItem[0];
    public UIButton backBtn;

    private int currIndex = -1;

    public void Start()
    {
        if (backBtn != null)
        {
            EventDelegate.Add(backBtn.onClick, () =>
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.VipRechargeWindow, true));
        }
        for (int i = 0; i < typeItems.Length; i++)
        {
            if (typeItems[i] == null) continue;
            typeItems[i].SetData(i);
            int index = i;
            UIEventListener.Get(typeItems[i].gameObject).onClick = _go => ShowPage(index);
        }
        if (currIndex < 0) ShowPage(0);
    }

    /// <summary>Shows one page, hides the others and marks its tab.</summary>
    public void ShowPage(int _index)
    {
        if (_index < 0 || _index >= vipWindows.Length) return;
        currIndex = _index;
        for (int i = 0; i < vipWindows.Length; i++)
        {
            if (vipWindows[i] != null) vipWindows[i].gameObject.SetActive(i == _index);
            if (i < typeItems.Length && typeItems[i] != null) typeItems[i].ChangeSelect(i == _index);
        }
        if (vipWindows[_index] != null) vipWindows[_index].SetIndex(_index);
    }

    /// <summary>Red point of a tab: 0 top rebate, 1 VIP exclusive.</summary>
    public void SetRedPoint(int _index, bool _show)
    {
        if (_index < 0 || _index >= typeItems.Length || typeItems[_index] == null) return;
        typeItems[_index].SetPoint(_show);
    }
}
