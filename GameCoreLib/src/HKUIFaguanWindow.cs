using GameCoreLib;

/// <summary>
/// 法冠(王权之冠) window: the two pages, 升阶 (level and stage up) and 注灵 (infusion), one per tab;
/// only the current tab's page is shown. Server replies refresh the shown page in place.
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.FaguanWindow, LayerType = WindowLayerType.PrimaryWindow)]
public class HKUIFaguanWindow : HKUIWindowBase
{
    public UIButton closeBtn;

    public HKUIMenuItem menuItemShengjie;
    public HKUIMenuItem menuItemZhuling;

    public HKUIFaguanShengjieView shengjieView;
    public HKUIFaguanZhulingView zhulingView;

    private void Awake()
    {
        this.AddTabButton(this.menuItemShengjie);
        this.AddTabButton(this.menuItemZhuling);
    }

    private void Start()
    {
        EventDelegate.Add(this.closeBtn.onClick, new EventDelegate.Callback(this.EventClick_CloseBtn));
    }

    protected override void RegisterEvent()
    {
        base.RegisterEvent();
        this.shengjieView.RegisterEvent();
        this.zhulingView.RegisterEvent();
    }

    public override void OnOpen()
    {
        base.OnOpen();
        base.CheckModuleOpen();
        this.OnTabButtonClick(this.menuItemShengjie);
    }

    public override void OnTabButtonClick(HKUIMenuItem _menuClickItem)
    {
        base.OnTabButtonClick(_menuClickItem);
        this.shengjieView.gameObject.SetActive(this.currTabItem == this.menuItemShengjie);
        this.zhulingView.gameObject.SetActive(this.currTabItem == this.menuItemZhuling);
        this.CurrView.RefershData();
    }

    /// <summary>
    /// The page of the current tab.
    /// </summary>
    private HKUIFaguanBaseView CurrView
    {
        get { return this.currTabItem == this.menuItemZhuling ? (HKUIFaguanBaseView)this.zhulingView : this.shengjieView; }
    }

    /// <summary>
    /// Redraws the shown page from the data managers (after a server reply).
    /// </summary>
    public void EventRefershViewData()
    {
        this.CurrView.EventRefershData();
    }

    private void EventClick_CloseBtn()
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.FaguanWindow, true);
    }

    public override void OnClose()
    {
        base.OnClose();
        this.shengjieView.Dispose();
        this.zhulingView.Dispose();
    }
}
