/*
 * Shows ranking categories grouped by RankShowType on the left and the chosen category's list on
 * the right. OnOpen relists the last shown type. SelectOneRankByType first finds which show type
 * holds a category, then asks the list view to select it. ShowRankList draws the rows handed to it
 * and reads the current category and the player's place from HKRankingDataManager_New.
 */
using GameCoreLib;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 排行榜窗口：左边按展示类型(RankShowType)列出排行类别，选中一个就显示它的榜单。
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.RankingListWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKUIRankingListWindow_New : HKUIWindowBase
{
    /// <summary>
    /// 排行类别列表
    /// </summary>
    public HKUIRankingTypeListView typeListView;

    /// <summary>
    /// 榜单: one HKUILevelTypeLittleItem row per entry, cloned from rankClone; my place beside it
    /// </summary>
    public UIGrid rankGrid;
    public GameObject rankClone;
    public UILabel myRankLabel;

    /// <summary>
    /// 当前列出的展示类型
    /// </summary>
    private HKRankingDataManager_New.RankShowType currShowType = HKRankingDataManager_New.RankShowType.RankReward;

    public override void OnOpen()
    {
        base.OnOpen();
        ShowType(currShowType);
    }

    /// <summary>
    /// 列出一个展示类型的排行类别
    /// </summary>
    public void ShowType(HKRankingDataManager_New.RankShowType _showType)
    {
        currShowType = _showType;
        if (typeListView != null)
        {
            typeListView.SetData(_showType);
        }
    }

    /// <summary>
    /// 直接打开某个排行类别：先切到它所在的展示类型，再选中它
    /// </summary>
    public void SelectOneRankByType(HKRankingListDefine.Type _rankType)
    {
        // Show types are tried in enum order and the first whose list holds the category is used;
        // the list is rebuilt only when that type differs from the current one.
        foreach (HKRankingDataManager_New.RankShowType _showType in System.Enum.GetValues(typeof(HKRankingDataManager_New.RankShowType)))
        {
            List<table_ranks_info> _list = HKSingletonMonoBehaviour<HKRankingDataManager_New>.GetInstance().GetShowTypeRanksListData(_showType);
            if (_list.Exists(r => r.rank_type == (int)_rankType))
            {
                if (_showType != currShowType)
                {
                    ShowType(_showType);
                }
                // If no show type holds the category, the current type stays and the select below
                // still runs.
                break;
            }
        }
        if (typeListView != null)
        {
            typeListView.SelectOneTypeRank(_rankType);
        }
    }

    /// <summary>
    /// 显示选中类别的榜单(the 101310 reply of the current category)
    /// </summary>
    public void ShowRankList(List<HKRankingListData_New> _list)
    {
        HKRankingListDefine.Type rankType = HKSingletonMonoBehaviour<HKRankingDataManager_New>.GetInstance().currRankType;
        // A place of 0 is read as not ranked and shows HKI18NDefine.zanwu.
        int myRank = HKSingletonMonoBehaviour<HKRankingDataManager_New>.GetInstance().GetMyRankNumByType(rankType);
        myRankLabel.text = myRank != 0 ? myRank.ToString() : HKI18NDefine.zanwu;
        List<GameObject> canUse = HKSingletonInst<HKNGUIGridTools>.GetInstance().GetCanUseItemList(rankGrid.gameObject);
        // One row per entry in the order given; rows left over from a longer earlier list go to
        // UnActiveUnuseItem.
        for (int i = 0; i < _list.Count; i++)
        {
            GameObject row = HKSingletonInst<HKNGUIGridTools>.GetInstance().GetNewItemObj(canUse, rankGrid.gameObject, rankClone);
            row.GetComponent<HKUILevelTypeLittleItem>().SetData(_list[i]);
        }
        HKSingletonInst<HKNGUIGridTools>.GetInstance().UnActiveUnuseItem(canUse);
        rankGrid.Reposition();
    }
}
