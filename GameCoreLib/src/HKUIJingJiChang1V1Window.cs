/*
 * Shows one of three state panels for the 1V1 arena (menu, matching, matched) plus a ranking
 * panel, and sends button presses to HKJingJiChang1V1Manager. The window keeps no arena state of
 * its own. On open it asks the manager for fresh data and shows the manager's current UIState.
 * After that the manager calls ToMatching, ToMatched, CancenMatching_Back and
 * OnOpenRankingWindow_Back as replies arrive. ShowState is the only switch between the state
 * panels, so at most one of them is active at a time.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 竞技场1V1: the menu (with today's entries), the matching and matched states, and the ranking
/// panel. HKJingJiChang1V1Manager drives it through its *_Back replies while it is open.
/// </summary>
[GameCoreLib.HKUITypeDefine(WindowType=HKUIDefine.WindowType.JingJiChang1V1MathWindow, LayerType=GameCoreLib.WindowLayerType.PrimaryWindow)]
public class HKUIJingJiChang1V1Window : HKUIWindowBase
{
    public GameObject menuRoot;      //菜单
    public GameObject matchingRoot;  //匹配中
    public GameObject matchedRoot;   //匹配成功
    public GameObject rankingRoot;   //排行榜
    public UILabel enterNumLabel;    //今日剩余次数
    public UIButton matchBtn;        //开始匹配
    public UIButton cancelBtn;       //取消匹配
    public UIButton rankingBtn;      //排行榜
    public UIGrid rankingGrid;       //排行榜列表
    public GameObject rankingClone;  //HKJingJiChangRankingItem

    private void Awake()
    {
        HKJingJiChang1V1Manager manager = HKSingletonMonoBehaviour<HKJingJiChang1V1Manager>.GetInstance();
        // Match and cancel call the manager directly. The ranking button only sends the request,
        // and the panel is filled later by OnOpenRankingWindow_Back.
        EventDelegate.Add(matchBtn.onClick, manager.ReqMatching);
        EventDelegate.Add(cancelBtn.onClick, manager.CancelMatching);
        EventDelegate.Add(rankingBtn.onClick, () => HKRequestManager.getInstance().reqRankingListData());
    }

    public override void OnOpen()
    {
        base.OnOpen();
        // The data request goes out first, but the panel is drawn at once from the manager's
        // current state and counts, which later replies then update.
        HKSingletonMonoBehaviour<HKJingJiChang1V1Manager>.GetInstance().reqData();
        ShowState(HKSingletonMonoBehaviour<HKJingJiChang1V1Manager>.GetInstance().UIState);
        ReferEnterNum();
    }

    /// <summary>
    /// 匹配中
    /// </summary>
    public void ToMatching()
    {
        ShowState(HKJingJiChang1V1Define.HKSingleFightingUIState.Matching);
    }

    /// <summary>
    /// 匹配成功
    /// </summary>
    public void ToMatched()
    {
        ShowState(HKJingJiChang1V1Define.HKSingleFightingUIState.Matched);
    }

    /// <summary>
    /// 取消匹配返回: back to the menu.
    /// </summary>
    public void CancenMatching_Back()
    {
        ShowState(HKJingJiChang1V1Define.HKSingleFightingUIState.Menu);
        ReferEnterNum();
    }

    /// <summary>
    /// Shows today's remaining entries as "remaining/max".
    /// </summary>
    public void ReferEnterNum()
    {
        if (enterNumLabel == null)
        {
            return;
        }
        // Index 0 holds the remaining count and index 1 the maximum, e.g. 3 and 5 shows "3/5".
        int[] nums = HKSingletonMonoBehaviour<HKJingJiChang1V1Manager>.GetInstance().GetEnterNum();
        enterNumLabel.text = nums[0] + "/" + nums[1];
    }

    /// <summary>
    /// The ranking reply arrived: the ranking panel is shown, its rows by place.
    /// </summary>
    public void OnOpenRankingWindow_Back()
    {
        if (rankingRoot != null)
        {
            // Only this reply shows the ranking panel; ShowState never touches it.
            rankingRoot.SetActive(true);
        }
        // Rows are copied out of the manager's dictionary and sorted by RankingData's own
        // comparison, since dictionary order is not defined.
        List<HKJingJiChang1V1Define.RankingData> rows = new List<HKJingJiChang1V1Define.RankingData>(HKSingletonMonoBehaviour<HKJingJiChang1V1Manager>.GetInstance().RankingDataDict.Values);
        rows.Sort();
        // Rows are taken from the grid's children through HKNGUIGridTools with rankingClone as the
        // template, and those not used go to UnActiveUnuseItem.
        List<GameObject> canUse = HKSingletonInst<HKNGUIGridTools>.GetInstance().GetCanUseItemList(rankingGrid.gameObject);
        for (int i = 0; i < rows.Count; i++)
        {
            GameObject row = HKSingletonInst<HKNGUIGridTools>.GetInstance().GetNewItemObj(canUse, rankingGrid.gameObject, rankingClone);
            row.GetComponent<HKJingJiChangRankingItem>().UpdateInfo(rows[i]);
        }
        HKSingletonInst<HKNGUIGridTools>.GetInstance().UnActiveUnuseItem(canUse);
        rankingGrid.Reposition();
    }

    private void ShowState(HKJingJiChang1V1Define.HKSingleFightingUIState _state)
    {
        if (menuRoot != null)
        {
            // Each assigned panel is shown only for its own state; an unassigned panel is skipped.
            menuRoot.SetActive(_state == HKJingJiChang1V1Define.HKSingleFightingUIState.Menu);
        }
        if (matchingRoot != null)
        {
            matchingRoot.SetActive(_state == HKJingJiChang1V1Define.HKSingleFightingUIState.Matching);
        }
        if (matchedRoot != null)
        {
            matchedRoot.SetActive(_state == HKJingJiChang1V1Define.HKSingleFightingUIState.Matched);
        }
    }
}
