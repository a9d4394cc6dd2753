/*
 * Builds a scrollable grid of wing picture items from the sorted wing data, showing only wings
 * whose server open day has been reached, and tracks which wing is selected. RefershData rebuilds
 * the list by reusing item components already under the grid before instantiating new ones, then
 * reselects the previous wing or the first shown item. Selection goes through WingPicItemClick,
 * which checks clickability for the current view type, marks the item, notifies the parent window
 * and plays the wing's sound. A second class is a modal success view that passes its data to one
 * item.
 */
using UnityEngine;
using System.Collections.Generic;

public class HKUIWingPicGridPart : HKUIWingPartBase
{
    public UIGrid wingsPicGrid;

    public UIScrollBar wingPicScrollBar;

    public GameObject wingPicItemCloneObject;

    /// <summary>
    /// Kept across refreshes so the same wing stays selected; InitData nulls it so the next refresh
    /// selects the first shown item.
    /// </summary>
    public HKWingItemData currWingItemData;

    [HideInInspector]
    public HKUIWingPicItem currWingPicItem;

    [HideInInspector]
    public WingViewType viewType;

    [HideInInspector]
    private List<HKUIWingPicItem> wingPicItemInList = new List<HKUIWingPicItem>();

    /// <summary>
    /// Pool of every item component under the grid, rebuilt from the grid's children on each
    /// refresh.
    /// </summary>
    private List<HKUIWingPicItem> cacheWingPicItemsList = new List<HKUIWingPicItem>();

    public List<HKUIWingPicItem> WingPicItemInList
    {
        get
        {
            return this.wingPicItemInList;
        }
    }

    public override void InitData()
    {
        base.InitData();
        this.currWingItemData = null;
    }

    public override void RefershData()
    {
        base.RefershData();
        // The list must be built first, since selection searches wingPicItemInList.
        this.SetListData();
        this.SetCurrSelectItem();



    }

    public void SetWingViewType(WingViewType _viewType)
    {
        this.viewType = _viewType;
    }

    private void SetListData()
    {
        // Refilling the pool from the grid's children lets objects made by earlier refreshes be
        // reused.
        this.ClearWingPicGird2Cache();
        this.wingPicItemInList.Clear();
        var _datas = HKSingletonMonoBehaviour<HKWingDataManager>.GetInstance().GetSortedWingDatas();
        for (int i = 0; i < _datas.Count; i++)
        {
            // With nowKaifuDay 5, wings with server_open_day 3 and 5 are shown and one with 7 is
            // skipped.
            if (_datas[i].Data.server_open_day <= HKSingletonInst<HKHolyManager>.GetInstance().nowKaifuDay)
            {
                HKUIWingPicItem _picItem;
                // The cache is indexed by the count of shown items, not by the data index i.
                if (this.cacheWingPicItemsList.Count > this.wingPicItemInList.Count)
                {
                    _picItem = this.cacheWingPicItemsList[this.wingPicItemInList.Count];
                }
                else
                {
                    GameObject _hkUIWingPicItem = GameObject.Instantiate(this.wingPicItemCloneObject);

                    _hkUIWingPicItem.transform.parent = this.wingsPicGrid.transform;
                    _hkUIWingPicItem.transform.localPosition = Vector3.zero;
                    _hkUIWingPicItem.transform.localScale = Vector3.one;

                    _picItem = _hkUIWingPicItem.GetComponent<HKUIWingPicItem>();
                    this.cacheWingPicItemsList.Add(_picItem);
                }
                _picItem.gameObject.SetActive(true);
                // Named by data index i, so skipped wings leave gaps in the names.
                _picItem.name = i.ToString();
                _picItem.SetData(_datas[i], this.viewType);
                this.SetGrayShow(_picItem, _datas[i]);
                // Rebound each time because pooled items are reused.
                _picItem.mClick = this.WingPicItemClick;
                this.wingPicItemInList.Add(_picItem);
            }
        }
        // With 6 pooled items and 4 shown, pool entries 4 and 5 are hidden.
        for (int i = this.wingPicItemInList.Count; i < cacheWingPicItemsList.Count; i++)
        {
            cacheWingPicItemsList[i].gameObject.SetActive(false);
        }
        this.wingsPicGrid.repositionNow = true;
        // Delays give the grid time to reposition; the scroll bar resets first, then the view
        // scrolls to the selected item, which SetCurrSelectItem has set synchronously by then.
        vp_Timer.In(0.2f, () =>
        {
            this.wingPicScrollBar.value = 0;
        });
        vp_Timer.In(0.3f, () =>
        {
            if (this.viewType == WingViewType.WingHuixiangView || this.viewType == WingViewType.WingUpgradeGridView || this.viewType == WingViewType.WingInalyView)
            {
                if (null != this.currWingPicItem)
                    HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().GotoScrollIViewtemPosition(this.currWingPicItem.gameObject);
            }
        });
        vp_Timer.In(0.4f, () =>
        {
            if (this.viewType == WingViewType.WingHuixiangView || this.viewType == WingViewType.WingUpgradeGridView || this.viewType == WingViewType.WingInalyView)
            {
                if (null != this.currWingPicItem)
                    HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().GotoScrollIViewtemPosition(this.currWingPicItem.gameObject);
            }
        });
    }

    private void SetGrayShow(HKUIWingPicItem _picItem, HKWingItemData _data)
    {
        if (this.isShowGrayBg(_data))
        {
            _picItem.SetGrayBgState(true);
        }
        else
        {
            _picItem.SetGrayBgState(false);
        }
        _picItem.canClickShowData = this.isGayCanClick(_data);
    }

    /// <summary>
    /// The condition names all four WingViewType values, so the result is true only for wings in
    /// UnGotState.
    /// </summary>
    private bool isShowGrayBg(HKWingItemData _data)
    {
        if (this.viewType == WingViewType.WingHuixiangView || this.viewType == WingViewType.WingUpgradeGridView || this.viewType == WingViewType.WingMainView || this.viewType == WingViewType.WingInalyView)
        {
            if (_data.GotState == HKWingItemData.WingGotState.UnGotState)
            {
                return true;
            }
            return false;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Unowned wings refuse clicks only in WingUpgradeGridView and WingInalyView.
    /// </summary>
    private bool isGayCanClick(HKWingItemData _data)
    {
        if (this.viewType == WingViewType.WingUpgradeGridView || this.viewType == WingViewType.WingInalyView)
        {
            if (_data.GotState == HKWingItemData.WingGotState.UnGotState)
            {
                return false;
            }
            return true;
        }
        else
        {
            return true;
        }
    }

    private void ClearWingPicGird2Cache()
    {
        this.cacheWingPicItemsList.Clear();
        // Children without a HKUIWingPicItem are left out of the pool.
        for (int i = 0; i < this.wingsPicGrid.GetChildList().Count; i++)
        {
            Transform _trans = this.wingsPicGrid.GetChildList()[i];
            GameObject _go = _trans.gameObject;
            if (null != _go)
            {
                HKUIWingPicItem _item = _go.GetComponent<HKUIWingPicItem>();
                if (null != _item)
                {
                    this.cacheWingPicItemsList.Add(_item);
                }
            }
        }
    }

    private void SetCurrSelectItem()
    {
        if (this.currWingItemData == null)
        {
            // With no shown items nothing is selected and currWingPicItem keeps its old value.
            if (this.wingPicItemInList.Count > 0)
            {
                this.WingPicItemClick(this.wingPicItemInList[0].data);
            }
        }
        else
        {
            // If the remembered wing is not clickable in this view, the unlock tip is shown
            // instead.
            this.WingPicItemClick(this.currWingItemData);
        }
    }

    private void WingPicItemClick(HKWingItemData _itemData)
    {
        if (_itemData == null)
            return;
        if (this.isGayCanClick(_itemData))
        {
            this.currWingItemData = _itemData;
            // The matching item among the shown ones is kept for scrolling and passed to the
            // parent window.
            this.currWingPicItem = HKUIWingPicItemTool.SetItemSelect(this.wingPicItemInList, _itemData);
            this.parentWin.ClickWingPicItem(this.currWingPicItem);
            HKAudio.Play(_itemData.Data.wing_sound_name, 1f);
        }
        else
        {
            // A refused click leaves the current selection unchanged.
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(HKI18NDefine.UnlockTipsStr, 0);

        }

    }

    public enum WingViewType
    {
        WingMainView = 0,
        WingHuixiangView = 1,
        WingUpgradeGridView = 2,
        WingInalyView = 3,
    }
}

/// <summary>
/// Registers this view as a modal window of the WingHuixiangSuccessView type.
/// </summary>
[GameCoreLib.HKUITypeDefine(WindowType = HKUIDefine.WindowType.WingHuixiangSuccessView, LayerType = GameCoreLib.WindowLayerType.ModalWindow)]
public class HKUIWingHuixiangSuccessView : HKUIWingViewBase
{
    public HKUIWingHuixiangItem huixiangItem;

    public override void RefershData()
    {
        base.RefershData();
    }

    public void SetData(HKWingHuixiangItemData _huixiangData)
    {
        // Forwards the data to the single item this view displays.
        this.huixiangItem.SetData(_huixiangData);
    }
}
