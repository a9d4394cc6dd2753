/*
 * Fills a grid with one pooled row for each way of obtaining the given item or items, and handles
 * taps on those rows. SetData records the host window, initialises the module jump manager and
 * passes the merged source list to SetGetWaysList. A tap highlights the row, asks the jump manager
 * to open the source, and closes the host window when the source is open.
 */
using System.Collections.Generic;
using UnityEngine;
using GameCoreLib;
using CatLib;

public class HKItemFromWayPanel : MonoBehaviour
{
    public UIGrid GridGetWayList;
    public UIProgressBar ProgressBar;
    public GameObject WayItemClone;
    public UILabel NoWayTipsLabel;
    public UIScrollView ItemsScrollView;

    /// <summary>
    /// Pool of every row ever created. It only grows, and rows past the current data count are
    /// hidden.
    /// </summary>
    List<HKUIGetWayItem> cacheGetWayList = new List<HKUIGetWayItem>();
    /// <summary>
    /// Rows shown for the current data, in data order. It is rebuilt on each SetGetWaysList call.
    /// </summary>
    List<HKUIGetWayItem> getWayItemList = new List<HKUIGetWayItem>();

    private HKUIDefine.WindowType mWindowType = HKUIDefine.WindowType.None;

    void Start()
    {
    }

    public void SetData(List<table_item_model> _modelList, HKUIDefine.WindowType _windowType)
    {
        mWindowType = _windowType;
        HKModulesOpenWindowManager.Instance.Init();
        List<GetWayItemData> itemDataList = HKItemFromDataManager.GetInstance().GetWayItemDataList(_modelList);
        SetGetWaysList(itemDataList);
    }

    public void SetData(table_item_model _itemModel, HKUIDefine.WindowType _windowType)
    {
        mWindowType = _windowType;
        HKModulesOpenWindowManager.Instance.Init();
        List<GetWayItemData> itemDataList = HKItemFromDataManager.GetInstance().GetWayItemDataList(_itemModel);
        SetGetWaysList(itemDataList);
    }

    void SetGetWaysList(List<GetWayItemData> _waysDataList)
    {
        getWayItemList.Clear();
        SetNoWayTipsShow(_waysDataList.Count);
        for (int i = 0; i < _waysDataList.Count; i++)
        {
            HKUIGetWayItem item = null;
            // Rows are reused by position, so the i-th data entry always goes to the i-th pooled
            // row.
            if (i < cacheGetWayList.Count)
            {
                item = cacheGetWayList[i];
            }
            else
            {
                GameObject ob = GameObject.Instantiate(WayItemClone) as GameObject;
                ob.transform.parent = GridGetWayList.transform;
                ob.transform.localPosition = Vector3.zero;
                ob.transform.localScale = Vector3.one;
                ob.transform.localPosition = Vector3.zero;

                item = ob.GetComponent<HKUIGetWayItem>();
                cacheGetWayList.Add(item);
            }

            item.gameObject.SetActive(true);
            item.m_click = GetWayItemClick;
            item.SetData(_waysDataList[i]);
            // The row's name becomes a number that serves as a sort key.
            item.name = GetItemNameTemp(_waysDataList[i], i).ToString();
            getWayItemList.Add(item);
        }

        for (int i = _waysDataList.Count; i < cacheGetWayList.Count; i++)
        {
            cacheGetWayList[i].gameObject.SetActive(false);
        }

        GridGetWayList.repositionNow = true;

        // The progress bar is set back to 0 after a 0.2 second delay, not at once.
        vp_Timer.In(0.2f, delegate()
        {
            ProgressBar.value = 0;
        });
    }

    //为了排序，修改名字
    int GetItemNameTemp(GetWayItemData _data, int _index)
    {
        // Open recommended rows get index minus 100, other open rows keep the index, and closed
        // rows get index plus 100. Index 2 therefore gives -98, 2 or 102.
        if (_data.isOpen)
        {
            if (_data.isRecommond)
                return _index - 100;
            return _index;
        }
        else
        {
            return _index + 100;
        }
    }

    /// <summary>
    /// Returns the first row in data order, which carries the sort-key name, or an empty string
    /// when no rows are shown.
    /// </summary>
    public string GetFirstItemName()
    {
        if(getWayItemList.Count>0){ 
            return getWayItemList[0].gameObject.name;
        }
        return string.Empty;
    }

    void SetNoWayTipsShow(int _count)
    {
        if (_count <= 0)
        {
            NoWayTipsLabel.gameObject.SetActive(true);
            GridGetWayList.gameObject.SetActive(false);
        }
        else
        {
            NoWayTipsLabel.gameObject.SetActive(false);
            GridGetWayList.gameObject.SetActive(true);
        }
    }

    void GetWayItemClick(HKUIGetWayItem _item)
    {
        //刷选状态
        SetItemSelectState(getWayItemList, _item);

        // When no primary window is open, the jump-back flag is cleared before jumping.
        if (! App.Make<UI>().HasTypeWindow(WindowLayerType.PrimaryWindow))
        {
            HKModulesOpenWindowManager.GetInstance().IsJumpBack = false;
        }
        HKModulesOpenWindowManager.Instance.JumpToModules(_item.Data);

        // The host window is closed only for open sources, so tapping a closed source leaves the
        // panel visible.
        if (_item.Data.isOpen)
        {
            HKUIManager.Instance.CloseWindow(mWindowType, true);
        }
    }

    void SetItemSelectState(List<HKUIGetWayItem> _list, HKUIGetWayItem _item)
    {
        HKUIGetWayItem item;
        // Highlights only the tapped row and skips null rows.
        for (var i = 0; i < getWayItemList.Count; i++)
        {
            item = _list[i];
            if (null == item)
            {
                continue;
            }
            item.ChangeSelected(item == _item);
        }
    }
}
