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
        foreach (HKRankingDataManager_New.RankShowType _showType in System.Enum.GetValues(typeof(HKRankingDataManager_New.RankShowType)))
        {
            List<table_ranks_info> _list = HKSingletonMonoBehaviour<HKRankingDataManager_New>.GetInstance().GetShowTypeRanksListData(_showType);
            if (_list.Exists(r => r.rank_type == (int)_rankType))
            {
                if (_showType != currShowType)
                {
                    ShowType(_showType);
                }
                break;
            }
        }
        if (typeListView != null)
        {
            typeListView.SelectOneTypeRank(_rankType);
        }
    }
}
