using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The resource bar: one HKTreaSureItem a resource, laid out on a grid. Items are copies of
/// itemTemplate, made the first time a resource is shown and reused after.
/// </summary>
public class HKPlayerTreaSure : MonoBehaviour
{
    public UIGrid grid;
    public HKTreaSureItem itemTemplate;

    private Dictionary<HKTreaSureDefine.TreaSureType, HKTreaSureItem> items = new Dictionary<HKTreaSureDefine.TreaSureType, HKTreaSureItem>();

    /// <summary>
    /// The listener of event 1020 (the resource types whose amounts changed: achievement points,
    /// guild exp), kept to be taken off again.
    /// </summary>
    private Action<object> onTreaSureTypesChange;

    /// <summary>
    /// Hides the template, so only the made items show; the shown amounts are read again whenever
    /// the hero's resources change (Treasure_Change_Event) or another resource the bar shows does
    /// (event 1020).
    /// </summary>
    public void Init()
    {
        if (null != itemTemplate)
        {
            itemTemplate.gameObject.SetActive(false);
        }
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().AddGlobleEventListener(this, HKDispatcherEventDefine.Treasure_Change_Event, (o) => RefreshShow());
        onTreaSureTypesChange = (o) => RefreshShow();
        HKEventSystem.getInstance().addEventListener(1020, onTreaSureTypesChange);
    }

    private void OnDestroy()
    {
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().RemoveGlobleEventListener(this, HKDispatcherEventDefine.Treasure_Change_Event);
        HKEventSystem.getInstance().removeEventListener(1020, onTreaSureTypesChange);
    }

    /// <summary>
    /// Shows these resources in this order, the other items hidden: _rowCount to a line (0 for
    /// one line), in _arrangement, the grid placed at (_offsetX, _offsetY).
    /// </summary>
    public void Refresh(List<HKTreaSureDefine.TreaSureType> _types, float _offsetY, float _offsetX, UIWidget.Pivot _pivot, UIGrid.Arrangement _arrangement, int _rowCount)
    {
        if (null == grid || null == itemTemplate)
        {
            return;
        }
        foreach (HKTreaSureItem item in items.Values)
        {
            item.gameObject.SetActive(false);
        }
        for (int i = 0; i < _types.Count; i++)
        {
            HKTreaSureItem item;
            if (!items.TryGetValue(_types[i], out item) || null == item)
            {
                item = NGUITools.AddChild(grid.gameObject, itemTemplate.gameObject).GetComponent<HKTreaSureItem>();
                item.type = _types[i];
                items[_types[i]] = item;
            }
            // The name orders the grid's children as the list orders the resources.
            item.name = i.ToString("D2");
            item.gameObject.SetActive(true);
        }
        grid.arrangement = _arrangement;
        grid.maxPerLine = _rowCount;
        grid.transform.localPosition = new Vector3(_offsetX, _offsetY, 0f);
        grid.Reposition();
    }

    /// <summary>
    /// Re-reads the amounts of the shown resources.
    /// </summary>
    public void RefreshShow()
    {
        foreach (HKTreaSureItem item in items.Values)
        {
            if (item.gameObject.activeSelf)
            {
                item.RefreshData(false);
            }
        }
    }

    /// <summary>
    /// The item of this resource; null when it was never shown.
    /// </summary>
    public HKTreaSureItem GetTreaSureItem(HKTreaSureDefine.TreaSureType _type)
    {
        HKTreaSureItem item;
        items.TryGetValue(_type, out item);
        return item;
    }
}
