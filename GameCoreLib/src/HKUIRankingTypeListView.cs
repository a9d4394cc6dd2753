/*
 * Fills a grid with one tab for each rank type of a show type, reusing pooled tab objects and
 * hiding the surplus. A tab click stores the rank type in the parent window and asks the ranking
 * data manager to load that list. Clicks on the rank type already stored are ignored.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class HKUIRankingTypeListView : HKUIRankingSubBase
{
    /// <summary>
    /// Pool of every instantiated tab. It only grows, and its indices match the rows by position.
    /// </summary>
    private List<HKUIRankTypeItem> cacheRankTypeItems = new List<HKUIRankTypeItem>();
    /// <summary>
    /// Tabs shown for the current show type, rebuilt on each SetData.
    /// </summary>
    private List<HKUIRankTypeItem> rankTypeTabList = new List<HKUIRankTypeItem>();
    public UIGrid TypeListGrid;
    public GameObject RankTypeClone;
    public UIProgressBar ProgressBar;

    private void Start()
    {
    }

    private void Update()
    {
    }

    public override void RefershData()
    {
    }

    public void SetData(HKRankingDataManager_New.RankShowType _showType)
    {
        this.InitData();
        this.SetDataList(_showType);
        if (HKSingletonMonoBehaviour<HKRankingDataManager_New>.GetInstance().isRequestFirst && (this.rankTypeTabList.Count > 0))
        {
            // The first tab is selected automatically only while the manager's isRequestFirst flag
            // is set.
            this.RankTypeItemClick(this.rankTypeTabList[0]);
        }
    }

    private void InitData()
    {
        // Setting the type back to None lets the next click load its list even when it picks the
        // same type as before.
        base.parentWinCurrRankType = HKRankingListDefine.Type.None;
        this.rankTypeTabList.Clear();
    }

    public void SetDataList(HKRankingDataManager_New.RankShowType _type)
    {
        List<table_ranks_info> showTypeRanksListData = HKSingletonMonoBehaviour<HKRankingDataManager_New>.Instance.GetShowTypeRanksListData(_type);
        for (int i = 0; i < showTypeRanksListData.Count; i++)
        {
            HKUIRankTypeItem item;
            // Pooled tabs are reused by index; new ones are cloned under the grid with their scale
            // reset to one.
            if (i < this.cacheRankTypeItems.Count)
            {
                item = this.cacheRankTypeItems[i];
            }
            else
            {
                GameObject obj2 = UnityEngine.Object.Instantiate<GameObject>(this.RankTypeClone);
                obj2.transform.parent = this.TypeListGrid.transform;
                obj2.transform.localScale = Vector3.one;
                item = obj2.GetComponent<HKUIRankTypeItem>();
                this.cacheRankTypeItems.Add(item);
            }
            item.gameObject.SetActive(true);
            item.name = i.ToString();
            item.m_click = new HKUIRankTypeItem.MenuClick(this.RankTypeItemClick);
            item.SetData(showTypeRanksListData[i]);
            this.rankTypeTabList.Add(item);
        }
        // Hides pooled tabs beyond the row count. For example, 5 cached tabs and 3 rows hide
        // indices 3 and 4.
        for (int j = showTypeRanksListData.Count; j < this.cacheRankTypeItems.Count; j++)
        {
            this.cacheRankTypeItems[j].gameObject.SetActive(false);
        }
        this.TypeListGrid.repositionNow = true;
        // After 0.2 seconds the bar is set to 0.1 and then to 0, so the value changes even if it
        // was already 0.
        vp_Timer.In(0.2f, delegate {
            this.ProgressBar.value = 0.1f;
            this.ProgressBar.value = 0f;
        }, null);
    }

    private void RankTypeItemClick(HKUIRankTypeItem _item)
    {
        // A click on the rank type already stored does nothing.
        if (((int) base.parentWinCurrRankType) != _item.Data.rank_type)
        {
            HKUIRankTypeItemTool.SetItemSelected(this.rankTypeTabList, _item);
            base.parentWinCurrRankType = (HKRankingListDefine.Type) _item.Data.rank_type;
            HKSingletonMonoBehaviour<HKRankingDataManager_New>.Instance.RequestSetRankingListData((HKRankingListDefine.Type) _item.Data.rank_type);
        }
    }

    public void SelectOneTypeRank(HKRankingListDefine.Type _rankType)
    {
        for (int i = 0; i < this.rankTypeTabList.Count; i++)
        {
            if (((int) _rankType) == this.rankTypeTabList[i].Data.rank_type)
            {
                this.RankTypeItemClick(this.rankTypeTabList[i]);
                // The delegate captures the loop variable i, which keeps the matched index because
                // the loop breaks right away.
                vp_Timer.In(0.3f, delegate {
                    HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().GotoScrollIViewtemPosition(this.rankTypeTabList[i].gameObject);
                }, null);
                break;
            }
        }
    }
}
