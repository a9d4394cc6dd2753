/*
 * Runs the main wing window. Start registers the window with the guide manager, wires each button
 * and sets the privilege-button texts. OnOpen refreshes those texts, binds mainView to this window
 * and refreshes it. Global events for wing updates, goods changes, wing selection, wear success
 * and success tips lead to a mainView refresh, a child panel or the success effect. Child panels
 * open through OpenChildWindow, which closes earlier children, attaches the new one, gives it
 * currWingData and raises successPanel above it. currWingData is shared state that the button
 * handlers, SetFuncBtnsShow and the red-dot logic read directly.
 */
using UnityEngine;
using System.Collections.Generic;
using CatLib;
using GameCoreLib;
using XLua;



/// <summary>
/// 翅膀首页
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.WingWindow, LayerType = WindowLayerType.PrimaryWindow)]
public partial class HKUIWingWindow : HKUIWindowBase,HKGuideCommpant
{
   
    public UIButton closeBtn;
  
    public UIButton huixiangBtn;
   
    public UIButton upgradeGridBtn;
  
    public UIButton fuwenBtn;
    
    public UIButton previewWearBtn;
    
    public UIButton putOnBtn;
  
    public UIButton wingJitanBtn;

    public UISprite upgridRedDotSprite;
  
    public UISprite uplevelRedDotSprite;
    
    public UISprite fuwenRedDotSprite;

    /// <summary>
    /// Used together with succeedLabel by ShowSucceedEffect. Both are hidden again when the fade
    /// tween finishes.
    /// </summary>
    public ParticleSystem succeedPar;
    public UILabel succeedLabel;

    public HKUIWingMainView mainView;

    /// <summary>
    /// 当前点击的翅膀
    /// </summary>
    public HKWingItemData currWingData;

    public HKShowSuperTequanButton tequanBtn_fanhuan;
    public HKShowSuperTequanButton tequanBtn_power;

    /// <summary>
    /// Its sortingOrder is moved to one above the newest child panel in OpenChildWindow, so success
    /// feedback is drawn over that panel.
    /// </summary>
    public UIPanel successPanel;

    /// <summary>
    /// 弹窗栈，用来控制层级之间关闭
    /// </summary>
    List<HKUIDefine.WindowType> childWindowList = new List<HKUIDefine.WindowType>();

    /// <summary>
    /// 窗口初始化
    /// </summary>
    public void Start()
    {

        // Registers this window with the guide manager, keyed by its full type name.
        HKSingletonMonoBehaviour<HKGuideManager>.GetInstance().Register(this, gameObject, GetType().FullName);

        // Each click handler compares UIButton.current with its own button and does nothing if
        // they differ, so a handler acts only on its own button's click.
        EventDelegate.Add(closeBtn.onClick, new EventDelegate.Callback(EventClick_CloseWin));
        EventDelegate.Add(huixiangBtn.onClick, new EventDelegate.Callback(EventClick_HuixiangBtn));
        EventDelegate.Add(upgradeGridBtn.onClick, new EventDelegate.Callback(EventClick_UpgradeGrid));
        EventDelegate.Add(fuwenBtn.onClick, new EventDelegate.Callback(EventClick_FuwenBtn));
        EventDelegate.Add(previewWearBtn.onClick, new EventDelegate.Callback(EventClick_PreviewWear));
        EventDelegate.Add(putOnBtn.onClick, new EventDelegate.Callback(EventClick_PutonWing));
        EventDelegate.Add(wingJitanBtn.onClick, new EventDelegate.Callback(EventClick_WingJitan));
        // The success label starts hidden. ShowSucceedEffect shows it only for the length of its
        // fade.
        succeedLabel.gameObject.SetActive(false);

        // The texts are assigned once here. OnOpen calls RefershDes on every open to redraw them.
        tequanBtn_fanhuan.Des = HKI18NDefine.FanHuanDes2;
        tequanBtn_power.Des = HKI18NDefine.FanHuanDes3;



    }

    public override void OnOpen()
    {
        base.OnOpen();

        tequanBtn_fanhuan.RefershDes();
        tequanBtn_power.RefershDes();

        // InitData binds and opens mainView before RefershData, so the refresh runs on a view that
        // already knows its parent window.
        InitData();
        mainView.RefershData();


    }

    protected override void RegisterEvent()
    {
        base.RegisterEvent();

        //监听翅膀数据刷新
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().AddGlobleEventListener<object>(this, HKDispatcherEventDefine.EventUpdate_WingMainView, EventCallback_UpdageWingMainView);

        //监听翅膀选中
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().AddGlobleEventListener<int>(this, HKDispatcherEventDefine.EventSelectWing_InMainView, EventCallback_SelectWingInMain);
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().AddGlobleEventListener<int>(this, HKDispatcherEventDefine.EventSelectWing_InMainAndUpLevel, EventCallback_SelectWingAndInUplevel);
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().AddGlobleEventListener<int>(this, HKDispatcherEventDefine.EventSelectWing_InMainAndUpGrid, EventCallback_SelectWingAndInUpGrid);

        //穿戴翅膀成功
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().AddGlobleEventListener<int>(this, HKDispatcherEventDefine.EventPutonWing_Success, EventCallback_PutOnWingShow);

        // Any goods change refreshes the whole main view, but only when the payload is an
        // HKGoodsChangeEventParamVo. Any other payload is ignored.
        OnEvent(HKDispatcherEventDefine.Global_Goods_Change_Event, (obj) =>
        {
            var tempChangeVo = obj as HKGoodsChangeEventParamVo;
            if (null == tempChangeVo)
                return;
            EventCallback_UpdageWingMainView(null);

        });

        //成功退幻升阶等提示
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().AddGlobleEventListener<HKWingDataManager.WingSuccessType>(this, HKDispatcherEventDefine.EventWingShowSuccessTips, EventCallback_ShowSuccessTips);
    }

    /// <summary>
    /// 初始化数据
    /// </summary>
    void InitData()
    {
        // mainView.winParent is set before mainView.OnOpen, so the view already points at this
        // window while it opens.
        SetViewParent();
        mainView.OnOpen();

       
    }

    /// <summary>
    /// 设置parent窗口
    /// </summary>
    void SetViewParent()
    {
        mainView.winParent = this;
    }

    /// <summary>
    /// 刷新主面板
    /// </summary>
    void EventCallback_UpdageWingMainView(object o)
    {
        mainView.RefershData();
    }


    /// <summary>
    /// 选中翅膀
    /// </summary>
    /// <param name="_wingId"></param>
    void EventCallback_SelectWingInMain(int _wingId)
    {

        // If the requested id is already the current wing, nothing happens, including
        // SelectPicItem. For any other id the picture item is clicked only if one is found, while
        // SelectPicItem always runs.
        if (currWingData.Id == _wingId)
            return;

        var tempWin = mainView.GetWingPicItemById(_wingId);

        if (null != tempWin)
            mainView.ClickWingPicItem(tempWin);
        mainView.SelectPicItem(_wingId);
    }

    /// <summary>
    /// 选中翅膀并跳到主面板的升级页签
    /// </summary>
    /// <param name="_wingId"></param>
    void EventCallback_SelectWingAndInUplevel(int _wingId)
    {
        // Only selects the wing in the main view. Unlike the up-grid variant, it opens no child
        // panel.
        EventCallback_SelectWingInMain(_wingId);
    }

    /// <summary>
    /// 打开选中翅膀的幻象面板
    /// </summary>
    void ShowHuixiang2CurrWing()
    {
        var tempWin = OpenChildWindow<HKUIWingHuixiangView>(HKUIDefine.WindowType.WingUpgradeHuixiang);
        if (null != tempWin)
        {
            // The child's picture grid gets currWingData before RefershData, so the panel opens on
            // the wing chosen in the main view. The same pattern is used for the up-grid and rune
            // panels.
            tempWin.wingPicGridPart.currWingItemData = currWingData;
            tempWin.RefershData();
        }
    }

    /// <summary>
    /// 选中翅膀并跳转进阶面板
    /// </summary>
    /// <param name="_wingId"></param>
    void EventCallback_SelectWingAndInUpGrid(int _wingId)
    {
        // Selection runs first, so the main view has handled the new id before the up-grid panel
        // is opened.
        EventCallback_SelectWingInMain(_wingId);
        ShowUpgradeGrid2CurrWing();
    }


    /// <summary>
    /// 跳转到选中翅膀的进阶面板
    /// </summary>
    void ShowUpgradeGrid2CurrWing()
    {
        HKUIWingUpgradeGridView tempView = OpenChildWindow<HKUIWingUpgradeGridView>(HKUIDefine.WindowType.WingUpgradeGrid);

        if (null != tempView)
        {
            tempView.wingPicGrid.currWingItemData = currWingData;
            tempView.RefershData();
        }

    }



    /// <summary>
    /// 打开选中翅膀的符文镶嵌面板
    /// </summary>
    void ShowFuwen2CurrWing()
    {
        var tempWin = OpenChildWindow<HKUIWingInalyFuwenView>(HKUIDefine.WindowType.WingInalyFuwen);
        if (null != tempWin)
        {
            tempWin.wingPicGrid.currWingItemData = currWingData;
            tempWin.RefershData();
        }
    }

    /// <summary>
    /// 显示穿戴翅膀刷新
    /// </summary>
    /// <param name="_wingId"></param>
    void EventCallback_PutOnWingShow(int _wingId)
    {
        // After a role message tip, the preview-wear panel replaces any open child panel and
        // previews the wing by the id from the event.
        HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(HKI18NDefine.PutonWingSuccessTips);

        var tempView = OpenChildWindow<HKUIWingPreviewWearView>(HKUIDefine.WindowType.WingPreviewWearView);
        if (null != tempView)
            tempView.PreviewWearingByWingId(_wingId);


    }

    /// <summary>
    /// 幻象按钮主面板
    /// </summary>
    void EventClick_HuixiangBtn()
    {
        var tempBtn = UIButton.current;
        if (tempBtn == huixiangBtn)
            ShowHuixiang2CurrWing();
    }

    /// <summary>
    /// 进阶按钮主面板
    /// </summary>
    void EventClick_UpgradeGrid()
    {

        var tempBtn = UIButton.current;
        if (tempBtn == upgradeGridBtn)
            ShowUpgradeGrid2CurrWing();
    }

    /// <summary>
    /// 符文镶嵌按钮主面板
    /// </summary>
    void EventClick_FuwenBtn()
    {
        var tempBtn = UIButton.current;
        if (tempBtn == fuwenBtn)
            ShowFuwen2CurrWing();
    }

    /// <summary>
    ///预览穿戴
    /// </summary>
    void EventClick_PreviewWear()
    {
        var tempBtn = UIButton.current;
        if (tempBtn == previewWearBtn)
        {
            //暂定策划说直接通过当前预览翅膀，跳转预览界面
            var tempView = OpenChildWindow<HKUIWingPreviewWearView>(HKUIDefine.WindowType.WingPreviewWearView);
            if (null != tempView)
                tempView.RefershData();
        }
    }

    /// <summary>
    /// 展示属性面板
    /// </summary>
    /// <param name="_wingData"></param>
    public void ShowPropertyView(HKWingItemData _wingData = null)
    {

        var tempView = OpenChildWindow<HKUIWingPropertyDetailView>(HKUIDefine.WindowType.WingPropertyDetailView);
        if (null != tempView)
        {
            // A null argument falls back to the selected wing, so ShowPropertyView() shows the
            // details of currWingData.
            if (null == _wingData)
                _wingData = currWingData;
            tempView.RefershDataByWingData(_wingData);
        }
    }

    /// <summary>
    /// 穿戴按钮
    /// </summary>
    void EventClick_PutonWing()
    {
        var tempBtn = UIButton.current;
        if (tempBtn == putOnBtn)
        {
            HKSingletonMonoBehaviour<HKWingDataManager>.GetInstance().GetWingChipDic();
            // The wear request is sent only when a wing is selected. The visible response comes
            // later through the EventPutonWing_Success listener.
            if (currWingData != null)
            {
                HKRequestManager.getInstance().RequestWingWear(currWingData.Id);
            }
        }
    }

    /// <summary>
    /// 打开子窗口
    /// </summary>
    /// <param name="_type"></param>
    /// <returns></returns>
    T OpenChildWindow<T>(HKUIDefine.WindowType _type) where T : HKUIWingViewBase
    {
        // Only one child panel is kept. Every open first closes all recorded children and clears
        // the list, so afterwards the list holds just _type.
        CloseOtherWindow();
        if (!childWindowList.Contains(_type))
            childWindowList.Add(_type);
        // The view is attached under this window's transform at local origin, with this window as
        // its owner. winParent is then set to this window.
        var tempView = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().Attach<T>(_type, this, transform, new Vector3(0, 0, 0));
        tempView.winParent = this;
        // successPanel is kept one above the new child. For example, a child with sort order 20
        // puts successPanel at 21.
        successPanel.sortingOrder = tempView.CurrentSortOrder + 1;

        return tempView;
    }

    /// <summary>
    /// 关闭其他窗口
    /// </summary>
    /// <param name="_keepWin"></param>
    void CloseOtherWindow(HKUIDefine.WindowType _keepWin = HKUIDefine.WindowType.None)
    {
        for (int i = 0; i < childWindowList.Count; i++)
        {
            // With the default None every recorded child is closed. With a specific type that
            // window stays open, but Clear still removes it from the list.
            if (HKUIDefine.WindowType.None == _keepWin || childWindowList[i] != _keepWin)
            {
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(childWindowList[i]);
            }
        }

        childWindowList.Clear();
    }

    /// <summary>
    /// 点击翅膀祭炼
    /// </summary>
    void EventClick_WingJitan()
    {
        var tempBtn = UIButton.current;
        if (tempBtn == wingJitanBtn)
        {
            //串以前的翅膀代币界面跳转
            HKSingletonMonoBehaviour<HKModulesOpenWindowManager>.Instance.Init();
            if (HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.WingForGold))
                HKSingletonMonoBehaviour<HKModulesOpenWindowManager>.Instance.ModelsWaysFuncDic[HKModuleDefine.moduleType.WingForGold]();
        }
    }

    /// <summary>
    /// 关闭窗口
    /// </summary>
    void EventClick_CloseWin()
    {
        var tempBtn = UIButton.current;
        if (tempBtn == closeBtn)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.WingWindow);
        }
    }

    /// <summary>
    /// 退幻成功的缓存提示
    /// </summary>
    /// <param name="_type"></param>
    void EventCallback_ShowSuccessTips(HKWingDataManager.WingSuccessType _type)
    {
        // Defaults are no text, no sound name and effect on. Huixiang success turns the effect
        // off, and the up-grid and rune types keep the empty sound name.
        string tempStr = string.Empty;
        string tempSoundName = string.Empty;
        bool isPlayEffect = true;

        if (HKWingDataManager.WingSuccessType.WingHecheng == _type)
        {
            tempStr = HKI18NDefine.wingSuccessHechengText;
            tempSoundName = "翅膀_激活";
        }
        else if (HKWingDataManager.WingSuccessType.WingUpgradeLevel == _type)
        {
            tempStr = HKI18NDefine.wingSuccessUpLevelText;
            tempSoundName = "Sound_UI_Item_Use";
        }
        else if (HKWingDataManager.WingSuccessType.WingUpgradeGrid == _type)
            tempStr = HKI18NDefine.wingSucessUpGridText;
        else if (HKWingDataManager.WingSuccessType.WingHuixiang == _type)
            isPlayEffect = false;
        else if (HKWingDataManager.WingSuccessType.WingFuwen == _type)
        {
            tempStr = HKI18NDefine.wingSucessFuwenText;
        }

        // Play is called for every success type, with an empty name for the types that set no
        // sound.
        HKAudio.Play(tempSoundName);

        if (isPlayEffect)
            ShowSucceedEffect(tempStr);

    }

    public void ShowSucceedEffect(string _txt)
    {
        succeedLabel.gameObject.SetActive(true);
        succeedLabel.alpha = 1f;
        // The particle object is set inactive just before PlayUIEffect receives it, and the label
        // is forced fully opaque before the fade.
        succeedPar.gameObject.SetActive(false);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(succeedPar);
        succeedLabel.text = _txt;

        // The label fades from alpha 1 to 0 over 0.2 s after a 0.3 s delay, so the text stays
        // visible for about 0.5 s. The one-shot onFinished handler then hides the label and the
        // particle.
        var tempTw = TweenAlpha.Begin(succeedLabel.gameObject, 0.2f, 0f);
        tempTw.delay = 0.3f;
        tempTw.from = 1f;
        EventDelegate.Add(tempTw.onFinished, () =>
        {
            succeedPar.gameObject.SetActive(false);
            succeedLabel.gameObject.SetActive(false);

        }, true);
    }



    public void SetFuncBtnsShow()
    {
        // The huixiang button depends only on whether its module is open.
        if (HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.ChibangHuixiang))
        {
            huixiangBtn.gameObject.SetActive(true);
        }
        else
            huixiangBtn.gameObject.SetActive(false);

        if (HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.ChibangShengge))
        {
            // The up-grid and rune buttons need their module to be open and the wing state to be
            // NoGetState or GotState. Any other state hides them.
            if (HKWingItemData.WingGotState.NoGetState == currWingData.GotState || HKWingItemData.WingGotState.GotState == currWingData.GotState)
                upgradeGridBtn.gameObject.SetActive(true);
            else
                upgradeGridBtn.gameObject.SetActive(false);
        }
        else
        {
            upgradeGridBtn.gameObject.SetActive(false);
        }

        if (HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.ChibangFuwen))
        {
            if (HKWingItemData.WingGotState.NoGetState == currWingData.GotState || HKWingItemData.WingGotState.GotState == currWingData.GotState)
                fuwenBtn.gameObject.SetActive(true);
            else
                fuwenBtn.gameObject.SetActive(false);
        }
        else
        {
            fuwenBtn.gameObject.SetActive(false);
        }

        // Wearing is offered only for a wing in GotState.
        if (HKWingItemData.WingGotState.GotState == currWingData.GotState)
            putOnBtn.gameObject.SetActive(true);
        else
            putOnBtn.gameObject.SetActive(false);

        // Red dots are refreshed after the button visibility, using the same currWingData.
        SetMainViewBtnsRedDots();
    }


    public void SetMainViewBtnsRedDots()
    {
        // Each red dot shows the data manager's answer for currWingData.Id. The up-level dot uses
        // the huixiang check.
        upgridRedDotSprite.gameObject.SetActive(HKSingletonMonoBehaviour<HKWingDataManager>.GetInstance().IsOneWingCanUpgrid(currWingData.Id));
        uplevelRedDotSprite.gameObject.SetActive(HKSingletonMonoBehaviour<HKWingDataManager>.GetInstance().IsOneWingCanHuixiang(currWingData.Id));
        fuwenRedDotSprite.gameObject.SetActive(HKSingletonMonoBehaviour<HKWingDataManager>.GetInstance().IsOneWingCanFuwen(currWingData.Id));
    }

    public override void OnClose()
    {
        base.OnClose();
        // Removes the wing update, selection and wear-success listeners that RegisterEvent added.
        // The success-tip listener and the goods-change handler are not removed here.
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().RemoveGlobleEventListener(this, HKDispatcherEventDefine.EventUpdate_WingMainView);
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().RemoveGlobleEventListener(this, HKDispatcherEventDefine.EventSelectWing_InMainView);
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().RemoveGlobleEventListener(this, HKDispatcherEventDefine.EventSelectWing_InMainAndUpLevel);
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().RemoveGlobleEventListener(this, HKDispatcherEventDefine.EventSelectWing_InMainAndUpGrid);
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().RemoveGlobleEventListener(this, HKDispatcherEventDefine.EventPutonWing_Success);
    }

    public override void OnDispose()
    {
        // Nothing beyond the base cleanup is done here.
        base.OnDispose();
    }


}
