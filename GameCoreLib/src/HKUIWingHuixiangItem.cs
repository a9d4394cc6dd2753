/*
 * Shows one wing combination entry: a row of wing views built from the entry's wing ids, an
 * activate button whose title and enabled state follow the entry's HuixiangState, a bonus text
 * label, and a two- or three-wing effect once the combination is reached. SetData stores the entry
 * and rebuilds the row. The overload that takes a current wing id puts that wing first, shows the
 * effects at once and then fills the bonus text. The overload without it defers both through
 * vp_Timer. Wing views are reused from the grid's children, new ones are cloned, and surplus ones
 * are hidden. Clicks on a wing go to EventClick_WingItem, and the button sends an activation
 * request for the entry.
 */
using System;
using System.Collections.Generic;
using CatLib;
using GameCoreLib;
using UnityEngine;

public class HKUIWingHuixiangItem : MonoBehaviour
{
    public UIGrid wingItemsGrid;

    public GameObject wingItemClone;

    public UILabel propertyLabel;

    public UIButton JihuoBtn;

    public UILabel jihuoBtnTitle;

    public HKUINativeComponent btnfxActive;

    public HKUINativeComponent lianheFxNative;

    public GameObject proFx;

    public GameObject twoLianheFx;

    public GameObject threeLianheFx;

    /// <summary>
    /// Set only by SetData and read by every other method, so SetData must run before the button is
    /// clicked or a timer fires.
    /// </summary>
    private HKWingHuixiangItemData huixiangItemData;

    /// <summary>
    /// Rebuilt from the grid's children on every pass, so index i holds the view reused for the
    /// i-th wing.
    /// </summary>
    private List<HKUIWingItem> cacheWingItemList = new List<HKUIWingItem>();

    /// <summary>
    /// Every view filled by SetWingListData is appended here, once per pass.
    /// </summary>
    private List<HKUIWingItem> wingItemInList = new List<HKUIWingItem>();

    /// <summary>
    /// Registers the button handler once; the effect components are initialised before any SetData
    /// path toggles them.
    /// </summary>
    private void Start()
    {
        if (null != this.btnfxActive)
        {
            this.btnfxActive.Init();
        }

        if (null != this.lianheFxNative)
        {
            this.lianheFxNative.Init();
        }

        if (null != this.JihuoBtn)
        {
            UIEventListener.Get(this.JihuoBtn.gameObject).onClick = new UIEventListener.VoidDelegate(this.EventClick_JihuoBtnClick);
        }
    }

    /// <summary>
    /// Null data returns early and leaves the previous entry and views in place.
    /// </summary>
    public void SetData(int _currWingId, HKWingHuixiangItemData _data)
    {
        if (_data == null)
        {
            return;
        }

        this.huixiangItemData = _data;
        this.SetWingListData(_currWingId, true);
        this.SetProStr();
    }

    /// <summary>
    /// Passing -1 keeps the stored wing order; false makes SetWingListData schedule the effects and
    /// bonus text instead of showing them.
    /// </summary>
    public void SetData(HKWingHuixiangItemData _data)
    {
        if (_data == null)
        {
            return;
        }

        this.huixiangItemData = _data;
        this.SetWingListData(-1, false);
    }

    /// <summary>
    /// Shows the entry's bonus text and enables its effect, undoing the clearing done inside
    /// SetWingListData.
    /// </summary>
    private void SetProStr()
    {
        this.propertyLabel.text = this.huixiangItemData.AddProStr;
        if (null != this.proFx)
        {
            this.proFx.SetActive(true);
        }
    }

    /// <summary>
    /// Button and effect state are set inside the loop, so they are the same on every pass; if no
    /// wing id resolves to data, neither is updated.
    /// </summary>
    private void SetWingListData(int _currWingId, bool _showFx = true)
    {
        this.ClearWingItems2Cache();
        List<HKWingItemData> wingItemsData = this.GetWingItemsData(_currWingId);
        for (int i = 0; i < wingItemsData.Count; i++)
        {
            HKUIWingItem hkuiwingItem;
            // Reuses an existing grid child when one exists at this index. For example, with two
            // children and three wings, only the third view is cloned.
            if (this.cacheWingItemList.Count > i)
            {
                hkuiwingItem = this.cacheWingItemList[i];
            }
            else
            {
                GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(this.wingItemClone);
                // Parenting under the grid lets the next ClearWingItems2Cache find this view and
                // lets the grid lay it out.
                gameObject.transform.parent = this.wingItemsGrid.transform;
                gameObject.transform.localPosition = Vector3.zero;
                gameObject.transform.localScale = Vector3.one;
                hkuiwingItem = gameObject.GetComponent<HKUIWingItem>();
                this.cacheWingItemList.Add(hkuiwingItem);
            }

            hkuiwingItem.gameObject.SetActive(true);
            hkuiwingItem.name = i.ToString();
            hkuiwingItem.SetData(wingItemsData[i], true);
            // These calls replace the wing's own level shown by SetData with the group level.
            // SetUpperLevelFlag also stores that level as ExpectedLevel, which EventClick_WingItem
            // compares against.
            hkuiwingItem.SetLevel(this.huixiangItemData.Data.wing_group_level);
            hkuiwingItem.SetGrayBg();
            hkuiwingItem.SetUpperLevelFlag(this.huixiangItemData.Data.wing_group_level);
            if (null != this.JihuoBtn && null != this.jihuoBtnTitle)
            {
                // UnReach and Reached both disable the button and hide its effect; only CanJihuo
                // enables it. Any other state leaves the title and button as they were.
                if (this.huixiangItemData.HuixiangState == WingHuixiangState.WingHuixiangUnReach)
                {
                    this.jihuoBtnTitle.text = HKI18NDefine.VipTitle6;
                    CommonTools.SetBtnState(this.JihuoBtn, false);
                    this.btnfxActive.gameObject.SetActive(false);
                }
                else if (this.huixiangItemData.HuixiangState == WingHuixiangState.WingHuixiangCanJihuo)
                {
                    this.jihuoBtnTitle.text = HKI18NDefine.ActiveBtnTitle;
                    CommonTools.SetBtnState(this.JihuoBtn, true);
                    this.btnfxActive.gameObject.SetActive(true);
                }
                else if (this.huixiangItemData.HuixiangState == WingHuixiangState.WingHuixiangReached)
                {
                    this.jihuoBtnTitle.text = "Activated";
                    CommonTools.SetBtnState(this.JihuoBtn, false);
                    this.btnfxActive.gameObject.SetActive(false);
                }
            }

            this.twoLianheFx.SetActive(false);
            this.threeLianheFx.SetActive(false);
            if (null != this.proFx)
            {
                this.proFx.SetActive(false);
            }

            // The bonus text and its effect are cleared on each pass. SetProStr refills them: after
            // this loop in the immediate path, later in the delayed one.
            this.propertyLabel.text = string.Empty;
            // With _showFx false, two timers are queued per wing, so three wings run SetFx and
            // SetProStr three times each; both set the same end state every time.
            if (_showFx)
            {
                // Effects appear only for a reached combination: two wings light twoLianheFx,
                // three light threeLianheFx, and any other count lights neither.
                if (null != this.twoLianheFx && null != this.threeLianheFx && this.huixiangItemData.HuixiangState == WingHuixiangState.WingHuixiangReached)
                {
                    if (this.huixiangItemData.WingIdsList.Count == 2)
                    {
                        this.twoLianheFx.SetActive(true);
                    }
                    else if (this.huixiangItemData.WingIdsList.Count == 3)
                    {
                        this.threeLianheFx.SetActive(true);
                    }
                }
            }
            else
            {
                vp_Timer.In(0.5f, delegate ()
                {
                    this.SetFx();
                }, null);

                vp_Timer.In(0.8f, delegate ()
                {
                    this.SetProStr();
                }, null);
            }

            // Assigned rather than added, so reusing a view never stacks handlers.
            hkuiwingItem.m_click = new HKUIWingItem.MenuClick(this.EventClick_WingItem);
            this.wingItemInList.Add(hkuiwingItem);
        }

        // Hides leftover views. For example, with four cached views and two wings, the views at
        // indexes 2 and 3 are hidden.
        for (int j = wingItemsData.Count; j < this.cacheWingItemList.Count; j++)
        {
            this.cacheWingItemList[j].gameObject.SetActive(false);
        }

        // Asks the UIGrid to lay its children out again after views were shown, hidden or added.
        this.wingItemsGrid.repositionNow = true;
    }

    /// <summary>
    /// Clears both effects before choosing, so an effect from an earlier state does not stay on. It
    /// uses the same rule as the immediate path.
    /// </summary>
    private void SetFx()
    {
        if (null != this.twoLianheFx && null != this.threeLianheFx)
        {
            this.twoLianheFx.SetActive(false);
            this.threeLianheFx.SetActive(false);
            if (this.huixiangItemData.HuixiangState == WingHuixiangState.WingHuixiangReached)
            {
                if (this.huixiangItemData.WingIdsList.Count == 2)
                {
                    this.twoLianheFx.SetActive(true);
                }
                else if (this.huixiangItemData.WingIdsList.Count == 3)
                {
                    this.threeLianheFx.SetActive(true);
                }
            }
        }
    }

    /// <summary>
    /// Children without an HKUIWingItem component are skipped, so cache indexes count wing views
    /// only.
    /// </summary>
    private void ClearWingItems2Cache()
    {
        this.cacheWingItemList.Clear();
        for (int i = 0; i < this.wingItemsGrid.GetChildList().Count; i++)
        {
            Transform transform = this.wingItemsGrid.GetChildList()[i];
            GameObject gameObject = transform.gameObject;
            if (null != gameObject)
            {
                HKUIWingItem component = gameObject.GetComponent<HKUIWingItem>();
                if (null != component)
                {
                    this.cacheWingItemList.Add(component);
                }
            }
        }
    }

    /// <summary>
    /// Moves _currWingId to the front of the entry's own WingIdsList, in place, so the new order
    /// persists in huixiangItemData. It then resolves each id through HKWingDataManager and drops
    /// ids without data. For example, [5, 8, 9] with current id 8 becomes [8, 5, 9]; an id not in
    /// the list changes nothing.
    /// </summary>
    private List<HKWingItemData> GetWingItemsData(int _currWingId)
    {
        List<HKWingItemData> list = new List<HKWingItemData>();
        List<int> wingIdsList = this.huixiangItemData.WingIdsList;
        if (_currWingId != -1)
        {
            for (int i = 0; i < wingIdsList.Count; i++)
            {
                if (wingIdsList[i] == _currWingId)
                {
                    // Tracing [5, 8, 9] at i = 1: Remove gives [5, 9], and Insert gives [8, 5, 9].
                    // The loop then reads 9 at i = 2, so the scan finishes normally.
                    wingIdsList.Remove(_currWingId);
                    wingIdsList.Insert(0, _currWingId);
                }
            }
        }

        for (int j = 0; j < wingIdsList.Count; j++)
        {
            int wingId = wingIdsList[j];
            HKWingItemData wingItemById = HKSingletonMonoBehaviour<HKWingDataManager>.GetInstance().GetWingItemById(wingId);
            if (wingItemById != null)
            {
                list.Add(wingItemById);
            }
        }

        return list;
    }

    /// <summary>
    /// For an unowned wing, too few chips shows where to obtain the compose item (for example, 12
    /// of 30 needed); enough chips selects the wing in the main view. For an owned wing below the
    /// group level, it selects the wing and closes the WingUpgradeHuixiang window. In every other
    /// case nothing happens.
    /// </summary>
    private void EventClick_WingItem(HKUIWingItem _wingItem)
    {
        if (null == _wingItem)
        {
            return;
        }

        HKWingItemData data = _wingItem.data;
        if (data == null)
        {
            return;
        }

        if (data.GotState == HKWingItemData.WingGotState.UnGotState)
        {
            int compose_item_num = data.Data.compose_item_num;
            int chipNum = data.ChipNum;
            if (compose_item_num > chipNum)
            {
                CommonTools.ShowItemFromTip(data.Data.compose_item_id, compose_item_num);
            }
            else
            {
                HKSingletonMonoBehaviour<HKEventController>.GetInstance().SendGlobleEvent(HKDispatcherEventDefine.EventSelectWing_InMainView, data.Id);
            }
        }
        else if (_wingItem.ExpectedLevel > data.Level)
        {
            HKSingletonMonoBehaviour<HKEventController>.GetInstance().SendGlobleEvent(HKDispatcherEventDefine.EventSelectWing_InMainView, data.Id);
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.WingUpgradeHuixiang, true);
        }
    }

    /// <summary>
    /// Only sends the request with the entry Id; the displayed state changes only when SetData is
    /// called again.
    /// </summary>
    private void EventClick_JihuoBtnClick(GameObject _go)
    {
        HKRequestManager.getInstance().RequestWingHuixiangJihuo(this.huixiangItemData.Id);
    }
}
