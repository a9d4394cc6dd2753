using System.Collections.Generic;
using GameCoreLib;
using UnityEngine;

/// <summary>
/// The welfare / rebate activity window: one tab per activity of the selected column
/// (HKActivityDataManager: 1 welfare, 2 rebate, 3 resource download), each with its tip dot;
/// HKActivityDataManager calls Init when its data changes while the window is open. A tab's click
/// asks for its rewards (ReqActivitySingleTabData), shown one row each with a claim button
/// (ReqGetActivityReward).
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.ActivityWindow, LayerType = WindowLayerType.PrimaryWindow)]
public class HKActivityWindow : HKUIWindowBase
{
    public UIGrid tabGrid;
    public GameObject tabTemp;
    public UIButton backBtn;
    public UIGrid rewardGrid;
    public GameObject rewardTemp;

    /// <summary>The column shown: 1 welfare, 2 rebate, 3 resource download.</summary>
    public int currType = 1;

    /// <summary>The welfare_type of the tab selected; 0 before any is clicked.</summary>
    public int currWelfareType;

    private readonly Dictionary<GameObject, int> tabTypes = new Dictionary<GameObject, int>();
    private readonly Dictionary<GameObject, HKWelfareData> rewardRows = new Dictionary<GameObject, HKWelfareData>();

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
                tabTypes[go] = key;
                UIEventListener.Get(go).onClick = OnTabClick;
            }
        }
        HKSingletonInst<HKNGUIGridTools>.GetInstance().UnActiveUnuseItem(itemList);
        tabGrid.Reposition();
        ShowRewards();
    }

    /// <summary>Selects a tab and asks the server for its rewards.</summary>
    private void OnTabClick(GameObject go)
    {
        currWelfareType = tabTypes[go];
        HKRequestManager.getInstance().ReqActivitySingleTabData((byte)currWelfareType);
        ShowRewards();
    }

    /// <summary>One row per reward of the selected tab: its progress, and a claim button while it can be claimed.</summary>
    private void ShowRewards()
    {
        if (rewardGrid == null || rewardTemp == null) return;
        var itemList = HKSingletonInst<HKNGUIGridTools>.GetInstance().GetCanUseItemList(rewardGrid.gameObject);
        foreach (HKWelfareData data in HKSingletonMonoBehaviour<HKActivityDataManager>.GetInstance().GetActivityListBySubType(currWelfareType))
        {
            GameObject go = HKSingletonInst<HKNGUIGridTools>.GetInstance().GetNewItemObj(itemList, rewardGrid.gameObject, rewardTemp);
            UILabel label = go.GetComponentInChildren<UILabel>();
            if (label != null) label.text = string.Format("{0}/{1}", data.isComplete ? data.value : System.Math.Min(data.Progress, data.value), data.value);
            UIButton btn = go.GetComponentInChildren<UIButton>();
            if (btn != null)
            {
                CommonTools.SetBtnState(btn, data.canGetReward());
                rewardRows[btn.gameObject] = data;
                UIEventListener.Get(btn.gameObject).onClick = OnRewardClick;
            }
        }
        HKSingletonInst<HKNGUIGridTools>.GetInstance().UnActiveUnuseItem(itemList);
        rewardGrid.Reposition();
    }

    private void OnRewardClick(GameObject go)
    {
        HKWelfareData data = rewardRows[go];
        // Only a reward reached and not yet claimed is asked for.
        if (data.canGetReward())
        {
            HKRequestManager.getInstance().ReqGetActivityReward(data.id);
        }
    }

    /// <summary>Switches the column and rebuilds its tabs.</summary>
    public void ShowType(int _type)
    {
        currType = _type;
        Init();
    }
}
