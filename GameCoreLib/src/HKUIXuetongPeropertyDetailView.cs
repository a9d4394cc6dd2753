/*
 * A pop-up that lists the extra property entries for one lineage record, reusing item objects
 * between refreshes. On each refresh, a cache is rebuilt from whatever children the grid already
 * holds. Cached items are reused by position, and new clones are made only when the list is longer
 * than the cache. Surplus items are hidden, not destroyed. The grid is then asked to reposition,
 * and the scroll bar is reset after a short timer.
 */
using System.Collections.Generic;
using UnityEngine;

public class HKUIXuetongPeropertyDetailView : MonoBehaviour
{
    public UIGrid propertyGrid;

    public UIScrollBar scrollBar;

    public GameObject propertyItemClone;

    public UIButton closeBtn;

    /// <summary>
    /// Items shown by the latest refresh. Entries are appended here and never removed in this file.
    /// </summary>
    private List<HKUIXuetongPropertyItem> propertyItemInList = new List<HKUIXuetongPropertyItem>();

    /// <summary>
    /// Every item object under the grid, whether shown or hidden, indexed by position for reuse.
    /// </summary>
    private List<HKUIXuetongPropertyItem> cachePropertyItemInList = new List<HKUIXuetongPropertyItem>();

    private table_blood_lineage xuetongData;

    private void Start()
    {
        EventDelegate.Add(this.closeBtn.onClick, new EventDelegate.Callback(this.EventClick_CloseBtn));
    }

    /// <summary>
    /// Stores the record first, because SetPropertyList reads xuetongData when it asks the data
    /// manager for the entries.
    /// </summary>
    public void RefershDataByWingData(table_blood_lineage _xuetongData)
    {
        this.xuetongData = _xuetongData;
        this.SetPropertyList();
    }

    private void SetPropertyList()
    {
        // Rebuilds the cache from the grid's actual children, so items instantiated on earlier
        // calls are found again and reused.
        this.ClearPropertyGrid2Cache();

        List<table_blood_lineage> _proList = HKSingletonMonoBehaviour<HKXuetongDataManager>.GetInstance().GetExtraProData(this.xuetongData);
        for (int i = 0; i < _proList.Count; i++)
        {
            HKUIXuetongPropertyItem _item;
            // Reuse by index: with 3 cached items and 5 entries, indices 0–2 reuse the cache and
            // 3–4 are cloned and appended.
            if (this.cachePropertyItemInList.Count > i)
            {
                _item = this.cachePropertyItemInList[i];
            }
            else
            {
                GameObject _childItem = GameObject.Instantiate(this.propertyItemClone);
                // Parenting under the grid, with zero position and unit scale, puts the clone in
                // the grid's local space so the grid can lay it out.
                _childItem.transform.parent = this.propertyGrid.transform;
                _childItem.transform.localPosition = Vector3.zero;
                _childItem.transform.localScale = Vector3.one;

                _item = _childItem.GetComponent<HKUIXuetongPropertyItem>();
                this.cachePropertyItemInList.Add(_item);
            }
            _item.gameObject.SetActive(true);
            _item.name = i.ToString();
            _item.SetData(_proList[i]);

            this.propertyItemInList.Add(_item);
        }

        // Hides the leftovers. With 5 cached items and 2 entries, items 2–4 are deactivated but
        // kept for later refreshes.
        for (int i = _proList.Count; i < this.cachePropertyItemInList.Count; i++)
        {
            this.cachePropertyItemInList[i].gameObject.SetActive(false);
        }
        // repositionNow makes the NGUI grid re-lay out its children on its next update, not right
        // away.
        this.propertyGrid.repositionNow = true;
        // The scroll bar is set to 0 only after a 0.2 second vp_Timer delay, so the reset comes
        // after the requested reposition.
        vp_Timer.In(0.2f, delegate()
        {
            this.scrollBar.value = 0f;
        }, null);
    }

    private void ClearPropertyGrid2Cache()
    {
        // Clearing first stops the rebuild below from adding the same item twice.
        this.cachePropertyItemInList.Clear();

        for (int i = 0; i < this.propertyGrid.GetChildList().Count; i++)
        {
            Transform _item = this.propertyGrid.GetChildList()[i];
            GameObject childGameObject = _item.gameObject;
            if (null != childGameObject)
            {
                HKUIXuetongPropertyItem _wingPropertyItem = childGameObject.GetComponent<HKUIXuetongPropertyItem>();
                if (null != _wingPropertyItem)
                {
                    this.cachePropertyItemInList.Add(_wingPropertyItem);
                }
            }
        }
    }

    private void EventClick_CloseBtn()
    {
        // Closing only deactivates the panel, so its cached items survive for the next time it is
        // shown.
        this.gameObject.SetActive(false);
    }

}
