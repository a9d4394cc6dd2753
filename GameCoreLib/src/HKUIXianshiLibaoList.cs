/*
 * Builds the gift package tab list and reports one tab as clicked. SetData clears rankTypeTabList
 * and rebuilds it from HKXianshiLibaoDataManager.GetShowLibaoList through SetDataList. It then
 * calls m_click with the selected tab, or with the first tab if none is selected. Tab objects are
 * pooled in cacheRankTypeItems: they are reused by index, cloned from RankTypeClone when more are
 * needed, and hidden when there are fewer packages. m_click has to be set before SetData, or the
 * tabs get no callback and nothing is reported.
 */
using GameCore;
using System.Collections.Generic;
using UnityEngine;
using ScrollView = UIScrollView;

public class HKUIXianshiLibaoList : MonoBehaviour
{
    public UIGrid TypeListGrid;

    public GameObject RankTypeClone;

    public UIProgressBar ProgressBar;

    /// <summary>
    /// Handed to every tab in SetDataList and called by SetData to report the chosen tab.
    /// </summary>
    public HKUIXianshiLibaoTypeItem.MenuClick m_click;

    /// <summary>
    /// Holds every tab ever created, active or hidden; rankTypeTabList holds only those shown in
    /// the current pass.
    /// </summary>
    private List< HKUIXianshiLibaoTypeItem> cacheRankTypeItems = new List<HKUIXianshiLibaoTypeItem>();

    public List<HKUIXianshiLibaoTypeItem> rankTypeTabList = new List<HKUIXianshiLibaoTypeItem>();
    // Use this for initialization
    void Start()
    {

    }

    public void SetData()
    {
        this.InitData();
        this.SetDataList();

        // Reused tabs keep their selected sprite state from before the rebuild, so a refresh keeps
        // the previously selected index even if that tab now carries a different package.
        HKUIXianshiLibaoTypeItem selectItem = this.GetSelectedTypeItem();
        if (this.m_click != null)
        {
            if (null == selectItem)
            {
                if (this.rankTypeTabList.Count > 0)
                {
                    this.m_click(this.rankTypeTabList[0]);
                }
            }
            else
            {
                this.m_click(selectItem);
            }
        }
    }

    private void InitData()
    {
        // Clears only the visible list; the pool in cacheRankTypeItems is kept for reuse.
        this.rankTypeTabList.Clear();
    }

    public void SetDataList()
    {
        List<table_time_limit_gift_package> arrays = HKSingletonMonoBehaviour<HKXianshiLibaoDataManager>.GetInstance().GetShowLibaoList();
        for (int i = 0; i < arrays.Count; i++)
        {
            HKUIXianshiLibaoTypeItem typeItem = null;
            if (i < this.cacheRankTypeItems.Count)
            {
                typeItem = this.cacheRankTypeItems[i];
            }
            else
            {
                GameObject go = (GameObject)GameObject.Instantiate(this.RankTypeClone);
                go.transform.parent = this.TypeListGrid.transform;
                go.transform.localScale = Vector3.one;

                typeItem = go.GetComponent<HKUIXianshiLibaoTypeItem>();

                this.cacheRankTypeItems.Add(typeItem);
            }
            typeItem.gameObject.SetActive(true);
            typeItem.name = i.ToString();
            if (this.m_click != null)
            {
                // When m_click is null, reused tabs keep whatever delegate they were given
                // earlier.
                typeItem.m_click = this.m_click;
            }

            typeItem.SetData(arrays[i]);
            this.rankTypeTabList.Add(typeItem);
        }

        for (int j = arrays.Count; j < this.cacheRankTypeItems.Count; j++)
        {
            this.cacheRankTypeItems[j].gameObject.SetActive(false);
        }

        this.TypeListGrid.repositionNow = true;

        // 0.2 s later the bar is set to 0.1 and then to 0, so the final assignment is a change
        // from a different value even if the bar was already at 0.
        vp_Timer.In(0.2f, () =>
        {
            ProgressBar.value = 0.1f;
            ProgressBar.value = 0f;
        });
    }

    /// <summary>
    /// Returns the first tab in rankTypeTabList that reports itself selected, or null when the list
    /// is empty or none is.
    /// </summary>
    public HKUIXianshiLibaoTypeItem GetSelectedTypeItem()
    {
        HKUIXianshiLibaoTypeItem ret = null;
        for (int i = 0; i < this.rankTypeTabList.Count; i++)
        {
            if (this.rankTypeTabList[i].IsSelected())
            {
                ret = this.rankTypeTabList[i];
                break;
            }
        }
        return ret;
    }
}
