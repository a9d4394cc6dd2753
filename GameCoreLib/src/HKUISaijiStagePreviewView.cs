/*
 * Fills a scrolling grid of season stage previews and keeps the left and right arrow hints in step
 * with the scroll position. OnStart, which the base Start calls, hooks the drag-finished callback.
 * RefershData builds the grid the first time only, reusing or cloning children by index as the
 * main view does for its target grid. Every refresh then re-lays out the grid and scrolls back to
 * the start.
 */
using System;
using UnityEngine;

public class HKUISaijiStagePreviewView : HKUISaijiViewBase
{
    public UIGrid previewGrid;
    public GameObject previewItemClone;
    public UIScrollBar scrollBar;
    public UIScrollView scrollView;

    public UISprite leftArrow;
    public UISprite rightArrow;

    /// <summary>
    /// Set after the first build, so later refreshes skip rereading the preview list and only
    /// reposition and reset the scroll.
    /// </summary>
    private bool hasSetPreviewData = false;

    public override void OnStart()
    {
        base.OnStart();
        scrollView.onDragFinished = EventDelegate_ScrollDragFinish;
    }

    public override void RefershData()
    {
        base.RefershData();
        SetPreviewData();
    }

    private void SetPreviewData()
    {
        if (!hasSetPreviewData)
        {
            var previewList = DataBaseManager<HKSeasonArrangementManager, table_season_arrangement>.GetInstance().GetPreviewSeasonDatas();
            var previewGridList = previewGrid.GetChildList();
            for (var i = 0; i < previewList.Count; i++)
            {
                HKUISaijiPreviewItem item = null;
                if (i < previewGridList.Count)
                {
                    item = previewGridList[i].GetComponent<HKUISaijiPreviewItem>();
                }
                else
                {
                    GameObject itemObj = GameObject.Instantiate(previewItemClone);
                    itemObj.transform.parent = previewGrid.transform;
                    itemObj.transform.localPosition = Vector3.zero;
                    itemObj.transform.localScale = Vector3.one;
                    item = itemObj.GetComponent<HKUISaijiPreviewItem>();
                }
                item.gameObject.name = i.ToString();
                item.gameObject.SetActive(true);
                item.SetData(previewList[i]);
            }
            if (previewList.Count < previewGridList.Count)
            {
                for (var i = previewList.Count; i < previewGridList.Count; i++)
                {
                    previewGridList[i].gameObject.SetActive(false);
                }
            }
            hasSetPreviewData = true;
        }
        previewGrid.repositionNow = true;
        // Delayed 0.2 seconds so it runs after the layout. At scroll value 0 the left arrow is
        // hidden, and the right arrow keeps its current state.
        vp_Timer.In(0.2f, () =>
        {
            scrollBar.value = 0;
            leftArrow.gameObject.SetActive(false);
        });
    }

    private void EventDelegate_ScrollDragFinish()
    {
        // Value 0 is the start, showing only the right arrow; 1 is the end, showing only the left;
        // anything between shows both. The check runs only when a drag finishes.
        if (scrollBar.value == 0)
        {
            leftArrow.gameObject.SetActive(false);
            rightArrow.gameObject.SetActive(true);
        }
        else if (scrollBar.value == 1)
        {
            leftArrow.gameObject.SetActive(true);
            rightArrow.gameObject.SetActive(false);
        }
        else
        {
            leftArrow.gameObject.SetActive(true);
            rightArrow.gameObject.SetActive(true);
        }
    }
}
