using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A list that shows one row (a copy of the template item) a data entry. setData fills it, and
/// onReady is called on the next frame, once the rows are laid out (the callers subscribe after
/// setData), or when the caller asks for it (Ready); a click on a row calls onItemClick with that row.
/// </summary>
public class AdvenceListContent : MonoBehaviour
{
    public delegate void OnItemClickDelegate(BaseListItem _item);

    public delegate void OnReadyDelegate();

    /// <summary>
    /// The row template; it stays hidden.
    /// </summary>
    public BaseListItem item;

    public OnItemClickDelegate onItemClick;

    public OnReadyDelegate onReady;

    /// <summary>
    /// The index of the row the caller is on (the selected row).
    /// </summary>
    public int index;

    private List<object> dataList = new List<object>();

    private List<BaseListItem> itemList = new List<BaseListItem>();

    public void setData(List<object> _dataList)
    {
        dataList = null != _dataList ? new List<object>(_dataList) : new List<object>();
        if (null != item)
        {
            item.gameObject.SetActive(false);
        }
        while (itemList.Count < dataList.Count && null != item)
        {
            GameObject go = NGUITools.AddChild(gameObject, item.gameObject);
            BaseListItem row = go.GetComponent<BaseListItem>();
            row.onItemClick = OnRowClick;
            itemList.Add(row);
        }
        for (int i = 0; i < itemList.Count; i++)
        {
            bool used = i < dataList.Count;
            itemList[i].gameObject.SetActive(used);
            if (used)
            {
                itemList[i].OnSetItemData(i, dataList[i]);
            }
        }
        Reposition();
        readyPending = true;
    }

    private bool readyPending;

    void LateUpdate()
    {
        Ready();
    }

    /// <summary>
    /// Calls onReady now when a setData still waits for it (once a setData), for a caller whose
    /// window reads the selection in the frame the list is filled.
    /// </summary>
    public void Ready()
    {
        if (readyPending)
        {
            readyPending = false;
            if (null != onReady)
            {
                onReady();
            }
        }
    }

    public List<object> GetDataList()
    {
        return dataList;
    }

    /// <summary>
    /// The rows in use, in data order.
    /// </summary>
    public List<BaseListItem> getItemList()
    {
        return itemList.GetRange(0, Mathf.Min(itemList.Count, dataList.Count));
    }

    public BaseListItem GetItem(int _index)
    {
        if (_index < 0 || _index >= dataList.Count || _index >= itemList.Count)
        {
            return null;
        }
        return itemList[_index];
    }

    public BaseListItem GetItem(object _data)
    {
        return GetItem(GetIndex(_data));
    }

    /// <summary>
    /// The index of the data in the list, -1 when it is not in it.
    /// </summary>
    public int GetIndex(object _data)
    {
        return dataList.IndexOf(_data);
    }

    /// <summary>
    /// Hands the row showing this data its data again.
    /// </summary>
    public void RefReshItem(object _data)
    {
        int i = GetIndex(_data);
        BaseListItem row = GetItem(i);
        if (null != row)
        {
            row.OnSetItemData(i, _data);
        }
    }

    /// <summary>
    /// Hands every row its data again and lays the rows out.
    /// </summary>
    public void PanelInvalidate()
    {
        for (int i = 0; i < dataList.Count && i < itemList.Count; i++)
        {
            itemList[i].OnSetItemData(i, dataList[i]);
        }
        Reposition();
    }

    private void Reposition()
    {
        UIGrid grid = GetComponent<UIGrid>();
        if (null != grid)
        {
            grid.Reposition();
        }
    }

    private void OnRowClick(BaseListItem _row)
    {
        index = itemList.IndexOf(_row);
        if (null != onItemClick)
        {
            onItemClick(_row);
        }
    }
}
