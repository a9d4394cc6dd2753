/*
 * The main lineage window. It switches between four tab views, Renlei, Taitan, Jingling and
 * Shenmo, and keeps a red dot on each tab. Opening the window or changing tabs activates exactly
 * the view that matches currTabItem and does a full RefershData on it. Global update or
 * goods-change events instead call EventRefershData on the current view. Every refresh path ends
 * by recomputing the red dots on all four tabs. A separate property detail panel opens in response
 * to a global event that carries a lineage record.
 */
using GameCoreLib;
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The attribute registers this class with the UI system as the lineage window type on the primary
/// window layer.
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.XuetongWindow, LayerType = WindowLayerType.PrimaryWindow)]
public class HKUIXuetongWindow : HKUIWindowBase, HKGuideCommpant
{
    public UIButton closeBtn;

    public HKUIMenuItem menuItemRenlei;
    public HKUIMenuItem menuItemTaitan;
    public HKUIMenuItem menuItemJingling;
    public HKUIMenuItem menuItemShenmo;

    public HKUIXuetongRenleiView renleiView;
    public HKUIXuetongTaitanView taitanView;
    public HKUIXuetongJinglingView jinglingView;
    public HKUIXuetongShenmoView shenmoView;
    public HKUIXuetongPeropertyDetailView propertyView;

    /// <summary>
    /// The guide interface is implemented with empty bodies. Registering in Start still gives the
    /// guide manager a handle on this window's game object.
    /// </summary>
    void HKGuideCommpant.GuideProgress(HKGuideBaseData _baseData)
    {
    }

    void HKGuideCommpant.GuideClear()
    {
    }

    /// <summary>
    /// Tabs are added in Awake so that they exist before OnOpen selects the first tab.
    /// </summary>
    private void Awake()
    {
        this.AddTabButton(this.menuItemRenlei);
        this.AddTabButton(this.menuItemTaitan);
        this.AddTabButton(this.menuItemJingling);
        this.AddTabButton(this.menuItemShenmo);

    }

    private void Start()
    {
        EventDelegate.Add(this.closeBtn.onClick, new EventDelegate.Callback(this.EventClick_CloseBtn));
        HKSingletonMonoBehaviour<HKGuideManager>.GetInstance().Register(this, this.gameObject, this.GetType().FullName);
    }

    protected override void RegisterEvent()
    {
        base.RegisterEvent();
        // A lineage update event does a light, event-driven refresh of the current view rather
        // than rebuilding it.
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().AddGlobleEventListener<object>(this, HKDispatcherEventDefine.XuetongUpdateView, delegate (object a)
        {
            EventRefershViewData();
        });

        // This listener shows the detail panel before filling it. The panel's Start then hooks its
        // close button the first time it is activated.
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().AddGlobleEventListener<table_blood_lineage>(this, HKDispatcherEventDefine.Xuetong_ShowPropertyDetail, delegate (table_blood_lineage _data)
        {
            this.propertyView.gameObject.SetActive(true);
            this.propertyView.RefershDataByWingData(_data);
        });

        base.OnEvent(HKDispatcherEventDefine.Global_Goods_Change_Event, (Action<object>)delegate (object obj)
        {
            HKGoodsChangeEventParamVo _changeParam = obj as HKGoodsChangeEventParamVo;
            // Payloads that are not goods-change parameter objects are ignored.
            if (_changeParam == null)
            {
                return;
            }
            EventRefershViewData();
        });
    }

    public override void OnOpen()
    {
        base.OnOpen();
        base.CheckModuleOpen();
        // Every open starts on the Renlei tab; if it is already currTabItem from a previous open,
        // the views are refreshed directly since the tab click would return early.
        if (this.currTabItem == this.menuItemRenlei)
        {
            SetWhiciViewShow();
            this.RefershViewData();
        }
        else
        {
            this.OnTabButtonClick(this.menuItemRenlei);
        }
    }

    public override void OnTabButtonClick(HKUIMenuItem _menuClickItem)
    {
        // Clicking the active tab does nothing. OnOpen relies on this when it chooses between
        // refreshing directly and simulating a click.
        if (this.currTabItem == _menuClickItem)
        {
            return;
        }
        // The base call updates currTabItem. The view switch and the refresh below both read that
        // field, so they must come after it.
        base.OnTabButtonClick(_menuClickItem);

        SetWhiciViewShow();

        this.RefershViewData();
    }

    /// <summary>
    /// A full refresh of the active tab's view, used on open and on tab change. If currTabItem
    /// matches no tab, only the red dots are updated.
    /// </summary>
    private void RefershViewData()
    {
        if (this.currTabItem == this.menuItemRenlei)
        {
            this.ShowRenleiView();
        }
        else if (this.currTabItem == this.menuItemTaitan)
        {
            this.ShowTaitanView();
        }
        else if (this.currTabItem == this.menuItemJingling)
        {
            this.ShowJinglingView();
        }
        else if (this.currTabItem == this.menuItemShenmo)
        {
            this.ShowShenmoView();
        }

        Check2ShowRedDot();
    }

    /// <summary>
    /// Mirrors RefershViewData but calls each view's EventRefershData, which is the lighter path
    /// used when an event arrives.
    /// </summary>
    private void EventRefershViewData()
    {
        if (this.currTabItem == this.menuItemRenlei)
        {
            this.renleiView.EventRefershData();
        }
        else if (this.currTabItem == this.menuItemTaitan)
        {
            this.taitanView.EventRefershData();
        }
        else if (this.currTabItem == this.menuItemJingling)
        {
            this.jinglingView.EventRefershData();
        }
        else if (this.currTabItem == this.menuItemShenmo)
        {
            this.shenmoView.EventRefershData();
        }

        Check2ShowRedDot();
    }

    private void ShowRenleiView()
    {
        this.renleiView.RefershData();
    }

    private void ShowTaitanView()
    {
        this.taitanView.RefershData();
    }

    private void ShowJinglingView()
    {
        this.jinglingView.RefershData();
    }
    private void ShowShenmoView()
    {
        this.shenmoView.RefershData();
    }

    /// <summary>
    /// All four tabs are recomputed on every refresh, not just the active one, because items or
    /// levels gained on one tab can change the others' dots.
    /// </summary>
    private void Check2ShowRedDot()
    {
        HKUIMenuTool.SetItemShowRed(this.menuItemRenlei, HKSingletonMonoBehaviour<HKXuetongDataManager>.GetInstance().CanShowRedDotByType(HKXuetongDataManager.XuetongBigType.RenleiType));
        HKUIMenuTool.SetItemShowRed(this.menuItemTaitan, HKSingletonMonoBehaviour<HKXuetongDataManager>.GetInstance().CanShowRedDotByType(HKXuetongDataManager.XuetongBigType.TaitanType));
        HKUIMenuTool.SetItemShowRed(this.menuItemJingling, HKSingletonMonoBehaviour<HKXuetongDataManager>.GetInstance().CanShowRedDotByType(HKXuetongDataManager.XuetongBigType.JinglingType));
        HKUIMenuTool.SetItemShowRed(this.menuItemShenmo, HKSingletonMonoBehaviour<HKXuetongDataManager>.GetInstance().CanShowRedDotByType(HKXuetongDataManager.XuetongBigType.ShenmoType));
    }
    private void SetWhiciViewShow()
    {
        // Hiding all views first, then showing the match, ensures at most one view is active at a
        // time.
        this.renleiView.gameObject.SetActive(false);
        this.taitanView.gameObject.SetActive(false);
        this.jinglingView.gameObject.SetActive(false);
        this.shenmoView.gameObject.SetActive(false);
        if (this.currTabItem == this.menuItemRenlei)
        {
            this.renleiView.gameObject.SetActive(true);
        }
        else if (this.currTabItem == this.menuItemTaitan)
        {
            this.taitanView.gameObject.SetActive(true);
        }
        else if (this.currTabItem == this.menuItemJingling)
        {
            this.jinglingView.gameObject.SetActive(true);
        }
        else if (this.currTabItem == this.menuItemShenmo)
        {
            this.shenmoView.gameObject.SetActive(true);
        }
    }
    private void EventClick_CloseBtn()
    {
        // Closing goes through the UI manager by window type rather than deactivating the window
        // directly.
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.XuetongWindow, true);
    }

    public override void OnClose()
    {
        base.OnClose();
        // Removes the two global listeners that RegisterEvent added through the event controller.
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().RemoveGlobleEventListener(this, HKDispatcherEventDefine.XuetongUpdateView);
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().RemoveGlobleEventListener(this, HKDispatcherEventDefine.Xuetong_ShowPropertyDetail);

    }
}
