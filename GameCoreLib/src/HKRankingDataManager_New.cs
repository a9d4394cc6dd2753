using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 排行榜(新): which ranking categories a page lists, the player's rank per category, and opening
/// the ranking window on a category. The lists themselves are kept by HKRankingDataManager.
/// </summary>
public class HKRankingDataManager_New : HKSingletonMonoBehaviour<HKRankingDataManager_New>
{
    /// <summary>
    /// The table_ranks_info.show_type a page lists (1 有入榜排名奖励, 2 有上榜奖励, per the
    /// table's comment). The member names and None = 0 are guessed; no caller names a member.
    /// </summary>
    public enum RankShowType
    {
        None = 0,
        RankReward = 1, //有入榜排名奖励
        OnListReward = 2, //有上榜奖励
    }

    /// <summary>
    /// While true, the ranking window opens the first category of its list by itself; turned off
    /// around opening the window on a chosen category.
    /// </summary>
    public bool isRequestFirst = true;

    /// <summary>
    /// The category whose list was last asked for.
    /// </summary>
    public HKRankingListDefine.Type currRankType = HKRankingListDefine.Type.None;

    /// <summary>
    /// The ranks_info rows of the show type, in show_order.
    /// </summary>
    public List<table_ranks_info> GetShowTypeRanksListData(RankShowType _showType)
    {
        List<table_ranks_info> result = new List<table_ranks_info>();
        foreach (table_ranks_info info in DataBaseManager<HKRanksInfoManager, table_ranks_info>.GetInstance().ranksInfoData.Values)
        {
            if (info != null && info.show_type == (int)_showType)
            {
                result.Add(info);
            }
        }
        result.Sort((a, b) => a.show_order.CompareTo(b.show_order));
        return result;
    }

    /// <summary>
    /// Makes the category current, asks the server for its list (the reply shows it in the
    /// ranking window) and returns the list stored so far (null when none has arrived yet).
    /// </summary>
    public List<HKRankingListData_New> RequestSetRankingListData(HKRankingListDefine.Type _rankType)
    {
        currRankType = _rankType;
        HKRequestManager.getInstance().reqRankingListData((byte)_rankType);
        return HKSingletonMonoBehaviour<HKRankingDataManager>.GetInstance().GetRankingListDataByType(_rankType);
    }

    /// <summary>
    /// The player's place in the category; 0 when the player has none.
    /// </summary>
    public int GetMyRankNumByType(HKRankingListDefine.Type _rankType)
    {
        return HKSingletonMonoBehaviour<HKRankingDataManager>.GetInstance().GetMyRankingByType(_rankType);
    }

    /// <summary>
    /// Opens the ranking window on the category that belongs to the module (ranks_info
    /// model_open_id). Nothing opens when no category belongs to the module.
    /// </summary>
    public void OpenRankWinByModelId(int _modelId, bool _requestFirst)
    {
        int rankType = DataBaseManager<HKRanksInfoManager, table_ranks_info>.GetInstance().GetRankTypeByModelId(_modelId);
        if (rankType < 0)
        {
            return;
        }
        isRequestFirst = _requestFirst;
        GameObject obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.RankingListWindow);
        if (null != obj)
        {
            HKUIRankingListWindow_New window = obj.GetComponent<HKUIRankingListWindow_New>();
            if (null != window)
            {
                window.SelectOneRankByType((HKRankingListDefine.Type)rankType);
            }
        }
        isRequestFirst = true;
    }
}
