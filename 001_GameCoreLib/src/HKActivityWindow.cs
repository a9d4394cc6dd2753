using System.Collections.Generic;
using GameCoreLib;
using UnityEngine;

/// <summary>
/// The welfare / rebate activity window: one tab per activity of the selected column
/// (HKActivityDataManager: 1 welfare, 2 rebate, 3 resource download), each with its tip dot;
/// HKActivityDataManager calls Init when its data changes while the window is open.
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.ActivityWindow, LayerType = WindowLayerType.PrimaryWindow)]
public class HKActivityWindow : HKUIWindowBase
{
    public UIGrid tabGrid;
    public GameObject tabTemp;
    public UIButton backBtn;

    /// <summary>The column shown: 1 welfare, 2 rebate, 3 resource download.</summary>
    public int currType = 1;

    private void Start()
    {
        if (backBtn != null)
        {
            EventDelegate.Add(backBtn.onClick, () =>
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.ActivityWindow, true));
        }
    }

    public override void OnOpen()
    {
        base.OnOpen();
        Init();
    }

    /// <summary>Rebuilds the tabs of the current column.</summary>
    public override void Init()
    {
        base.Init();
        if (tabGrid == null || tabTemp == null) return;
        Dictionary<int, HKActivityData> dic = HKSingletonMonoBehaviour<HKActivityDataManager>.GetInstance().getActivityListByType(currType);
        var itemList = HKSingletonInst<HKNGUIGridTools>.GetInstance().GetCanUseItemList(tabGrid.gameObject);
        if (dic != null)
        {
            var keys = new List<int>(dic.Keys);
            keys.Sort();
            foreach (int key in keys)
            {
                HKActivityData data = dic[key];
                GameObject go = HKSingletonInst<HKNGUIGridTools>.GetInstance().GetNewItemObj(itemList, tabGrid.gameObject, tabTemp);
                HKUIMenuItem menu = go.GetComponent<HKUIMenuItem>();
                if (menu != null) menu.ShowRed(data.showTip);
            }
        }
        HKSingletonInst<HKNGUIGridTools>.GetInstance().UnActiveUnuseItem(itemList);
        tabGrid.Reposition();
    }

    /// <summary>Switches the column and rebuilds its tabs.</summary>
    public void ShowType(int _type)
    {
        currType = _type;
        Init();
    }
}
