/*
 * Runs the main city menu window: it maps each menu button to its module type, keeps each button's
 * enabled state, red dot and open markers in step with module-open data, and slides the menu
 * groups in and out. Awake builds menuBtnDict, then calls Init on each registered button and
 * routes its click to OnMenuBtnClick. All later refreshes (RefreshMenuBtnState, ShowTip,
 * RefreshActivityButton, ShowModuleOpenEffect) find buttons through that dictionary, so a button
 * left out of Awake cannot be reached by module type. A module unlock runs from the show-function
 * event through ShowFunctionButton, which stores openType, to the open window. The effect event
 * later plays the particle on that stored type. Each toggle button's GameObject name, "show" or
 * "hide", holds the collapse state that SwitchMenuToggle reads and flips.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using CatLib;
using System.Linq;
using GameCoreLib;

[GameCoreLib.HKUITypeDefine(WindowType = HKUIDefine.WindowType.MenuWindow, LayerType = GameCoreLib.WindowLayerType.Permanent)]
public class HKMenuWindow : HKUIWindowBase, HKGuideCommpant
{
    /// <summary>
    /// Bottom-right toggle. Its GameObject name, "show" or "hide", is the state that
    /// SwitchMenuToggle branches on.
    /// </summary>
    public UIButton menuToggleBtn_BR;
    public UIGrid menuContainer1;
    public UIGrid menuContainer2;
    /// <summary>
    /// tweenGo1 slides vertically and tweenGo2 slides horizontally when the bottom-right toggle is
    /// used.
    /// </summary>
    public GameObject tweenGo1, tweenGo2;

    /// <summary>
    /// Top-right toggle. Like the bottom-right one, its name holds the state, and it also rotates
    /// while tweenGo3 slides.
    /// </summary>
    public UIButton menuToggleBtn_TR;
    public UIGrid menuContainer3;
    public UIGrid menuContainer4;
    public UIGrid menuContainer5;
    public UIGrid menuContainer6;
    public UIGrid menuContainer7;
    public GameObject tweenGo3;

    /// <summary>
    /// Parent transform the other-tip popup is attached under. OnMenuBtnClick moves it next to
    /// otherBtn each time.
    /// </summary>
    public GameObject otherCanvasParent;

    public HKMenuButtonControl btnBag;
    public HKMenuButtonControl btnSkill;
    public HKMenuButtonControl btnDuanzao;
    public HKMenuButtonControl btnMercen;
    public HKMenuButtonControl btnShuangSheng;
    public HKMenuButtonControl btnMount;
    public HKMenuButtonControl btnChiBang;
    public HKMenuButtonControl btnSuit;
    public HKMenuButtonControl btnItemMerge;
    public HKMenuButtonControl btnGuild;
    public HKMenuButtonControl btnMiJing;
    public HKMenuButtonControl btnTanXian;
    public HKMenuButtonControl btnMoreStrong;
    public HKMenuButtonControl btnMall;
    public HKMenuButtonControl btnJiTan;
    public HKMenuButtonControl btnRecharg;
    public HKMenuButtonControl btnRingList;
    public HKMenuButtonControl btnTomorrowReceive;
    public HKMenuButtonControl btnDeityWeapon;
    public HKMenuButtonControl btnWeal;
    public HKMenuButtonControl btnSevenDayTarget;
    public HKMenuButtonControl btnGrowFund;

    public HKMenuButtonControl activeBtn;
    public HKMenuButtonControl activityOpen;//节日活动
    public HKMenuButtonControl btnPreviewFunction;
    public HKMenuButtonControl btnVault;
    public HKMenuButtonControl btnSeason;
    public HKMenuButtonControl btnAdvanceNoticeBtn;
    public HKMenuButtonControl btnMyFashion;
    public HKMenuButtonControl btnPeerage;
    public HKMenuButtonControl btnFirstRecharge;
    public HKMenuButtonControl btnDailyRecharge;
    public HKMenuButtonControl btnSuperTequan; //至尊特权

    public HKMenuButtonControl mailBtn;
    public HKMenuButtonControl friendList;
    public HKMenuButtonControl tishengBtn;
    public HKMenuButtonControl wonderfActivityBtn;
    public HKMenuButtonControl rankSevenBtn;
    public HKMenuButtonControl btnDailyGift;
    public HKMenuButtonControl btnMallChangeItem;
    public HKMenuButtonControl btnFriendInvite; //好友邀请
    public HKMenuButtonControl btnResourceRecovery;
    public HKMenuButtonControl btnDuoBao;
    public HKMenuButtonControl btnGuildLikeStage;
    public HKMenuButtonControl btnDungeon;

    public HKMenuButtonControl otherBtn;
    public HKMenuButtonControl JingPoQiPaoBtn;
    public HKMenuButtonControl yuekaBtn;
    public HKMenuButtonControl tequanBtn;
    public HKMenuButtonControl btnKuafuzhan;
    public HKMenuButtonControl zaixianliBtn;
    public HKMenuButtonControl xianshiLibaoBtn;
    public HKMenuButtonControl ruinsBtn;
    public HKMenuButtonControl hefuBtn;

    public HKMenuButtonControl faceBookBtn;
    public HKMenuButtonControl grandEventBtn;

    public HKMenuButtonControl shenBingBtn;
    /// <summary>
    /// Shared marker object that GetModuleOpenMoveTarget moves onto a button's world position and
    /// hands back to the caller.
    /// </summary>
    public GameObject moveTargetObj;

    public ParticleSystem openPar1;

    /// <summary>
    /// Keyed by each button's own moduleType and filled only in Awake. Two buttons with the same
    /// moduleType would make Dictionary.Add throw.
    /// </summary>
    public Dictionary<HKModuleDefine.moduleType, HKMenuButtonControl> menuBtnDict;

    /// <summary>
    /// Start delay given to every tween that TweenAlphaEffect starts.
    /// </summary>
    public float totalDelay = 0f;

    /// <summary>
    /// Holds whichever TweenAlpha SetAlpha or TweenAlphaEffect touched last; it is overwritten on
    /// each loop pass.
    /// </summary>
    private TweenAlpha tween;
    /// <summary>
    /// Module type saved by ShowFunctionButton so that ShowModuleOpenEffect, run later from a
    /// separate event, knows which button to highlight and unlock.
    /// </summary>
    private HKModuleDefine.moduleType openType;
    public bool tweening = false;
    /// <summary>
    /// Set to true in OnOpen and cleared 0.5 s later by a delayed call.
    /// </summary>
    public bool delayEnable = false;
    public float alphaDuration = 0.2f;
    public float beginDelay = 0.5f;
    /// <summary>
    /// Static, so the count is shared by every instance. OnClose resets it to 0.
    /// </summary>
    public static int m_openModelNum = 0; //鼠标打开页签小程序的数量

    public HKMenuButtonControl newVersionBtn;

    // Use this for initialization
    void Awake()
    {
        // Puts the horizontal group at its hidden x of 1000 before the first toggle. This matches
        // the target SwitchMenuToggle uses when hiding.
        tweenGo2.transform.localPosition = new Vector3(1000, 0, 0);
        EventDelegate.Add(menuToggleBtn_BR.onClick, this.SwitchMenuToggle);
        EventDelegate.Add(menuToggleBtn_TR.onClick, this.SwitchMenuToggle);
        // Called outside a click, so UIButton.current is normally null and both the bottom-right
        // and top-right branches run. Each group then flips from whatever state its button name
        // holds in the scene.
        this.SwitchMenuToggle();

        menuBtnDict = new Dictionary<HKModuleDefine.moduleType, HKMenuButtonControl>();
        // otherBtn is registered too, so the RefreshMenuBtnState loop reaches it before that
        // method sets its state again separately.
        InstallBtnDict(otherBtn);
        InstallBtnDict(btnBag);
        InstallBtnDict(btnSkill);
        InstallBtnDict(btnDuanzao);
        InstallBtnDict(btnMercen);
        InstallBtnDict(btnShuangSheng);
        InstallBtnDict(btnMount);
        InstallBtnDict(btnChiBang);
        InstallBtnDict(btnSuit);
        InstallBtnDict(btnItemMerge);
        InstallBtnDict(btnVault);
        InstallBtnDict(btnGuild);
        InstallBtnDict(btnTanXian);
        InstallBtnDict(btnMoreStrong);
        InstallBtnDict(btnMall);
        InstallBtnDict(btnJiTan);
        InstallBtnDict(btnRecharg);
        InstallBtnDict(btnRingList);
        InstallBtnDict(btnTomorrowReceive);
        InstallBtnDict(btnDeityWeapon);
        InstallBtnDict(btnWeal);
        InstallBtnDict(activeBtn);
        InstallBtnDict(btnSevenDayTarget);
        InstallBtnDict(btnGrowFund);
        InstallBtnDict(btnPreviewFunction);
        InstallBtnDict(btnSeason);
        InstallBtnDict(btnAdvanceNoticeBtn);
        InstallBtnDict(btnMyFashion);
        InstallBtnDict(btnPeerage);
        InstallBtnDict(btnFirstRecharge);
        InstallBtnDict(btnDailyRecharge);
        InstallBtnDict(btnSuperTequan);

        InstallBtnDict(mailBtn);
        InstallBtnDict(friendList);
        InstallBtnDict(tishengBtn);
        InstallBtnDict(wonderfActivityBtn);
        InstallBtnDict(rankSevenBtn);
        InstallBtnDict(btnDailyGift);
        InstallBtnDict(btnMallChangeItem);
        InstallBtnDict(btnFriendInvite);
        InstallBtnDict(btnDuoBao);
        InstallBtnDict(btnResourceRecovery);
        InstallBtnDict(btnGuildLikeStage);
        InstallBtnDict(btnDungeon);

        InstallBtnDict(JingPoQiPaoBtn);
        InstallBtnDict(tequanBtn);
        InstallBtnDict(yuekaBtn);
        InstallBtnDict(btnKuafuzhan);
        InstallBtnDict(zaixianliBtn);
        InstallBtnDict(xianshiLibaoBtn);
        InstallBtnDict(ruinsBtn);
        InstallBtnDict(hefuBtn);
        InstallBtnDict(faceBookBtn);
        InstallBtnDict(grandEventBtn);

        InstallBtnDict(shenBingBtn);
        InstallBtnDict(newVersionBtn);

        // Init and the click hookup run once for each button that InstallBtnDict accepted; buttons
        // skipped as null are never initialised.
        var values = menuBtnDict.Values.ToList();
        for (int i = 0; i < values.Count; i++)
        {
            var btn = values[i];
            btn.Init();
            btn.onMenuBtnClick += OnMenuBtnClick;
        }
        // The unlock particle stays hidden until ShowModuleOpenEffect reparents it onto a button
        // and plays it.
        openPar1.gameObject.SetActive(false);

        HKSingletonMonoBehaviour<HKEventController>.GetInstance().AddGlobleEventListener(listener, HKDispatcherEventDefine.ActivityNewTips, (int _args) =>
        {
            RefreshActivityButton();
        });
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().AddGlobleEventListener(listener, HKDispatcherEventDefine.RefreshActivityTime, (int _args) => { });

        HKSingletonMonoBehaviour<HKEventController>.GetInstance().AddGlobleEventListener(listener, HKDispatcherEventDefine.EventSend_PreviewFunctionNull, (int _args) =>
        {
            RefreshActivityOpen();
        });

        HKSingletonMonoBehaviour<HKEventController>.GetInstance().AddGlobleEventListener(listener, HKDispatcherEventDefine.Activity_MenuButton_Refresh, (HKModuleDefine.moduleType _args) =>
        {
            RefreshActivityButton();
        });
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().AddGlobleEventListener(listener, HKDispatcherEventDefine.EventComplete_BathHolyLight, (long _args) =>
        {
            RefreshActivityButton();
        });

        App.Make<ElnoDex.IEventComponent>().AddGlobleEventListener(this, HKDispatcherEventDefine.Globle_NewestFinishMainTaskId, (_taskId) =>
        {
            // When a main task finishes, the flag is raised before the tips window is requested.
            HKSingletonMonoBehaviour<HKFirstRechargeDataManager>.GetInstance().isNeedOpenFirstRechargeTips = true;
            HKSingletonMonoBehaviour<HKFirstRechargeDataManager>.GetInstance().OpenFirstRechargeTipsWin();
        });

        //刷新活动按钮
        App.Make<ElnoDex.IEventComponent>().AddGlobleEventListener(this, HKDispatcherEventDefine.Global_OpenPrimWindow, (_args) =>
        {
            // The payload must be a boxed bool. Activity buttons refresh only when the event
            // reports false.
            bool isOpened = (bool)_args;
            if (!isOpened)
            {
                RefreshActivityButton();
            }
        });

        //新功能开启
        App.Make<ElnoDex.IEventComponent>().AddGlobleEventListener(this, HKDispatcherEventDefine.Model_Open, (_on) =>
        {
            HKSingletonMonoBehaviour<HKMainCityPowerFirstPlayerDataManager>.GetInstance().SetModelData();
        });
    }


    private void ChangeOtherBtnRed()
    {
        otherBtn.ShowTip(HKSingletonMonoBehaviour<HKMenuWindowOtherTipRedManager>.GetInstance().ShowRed());
    }


    private void InstallBtnDict(HKMenuButtonControl _btn)
    {
        // A missing scene reference is logged and skipped instead of being added under an unknown
        // key.
        if (_btn == null) { HKDebug.Error("MenuWindow Btn = null"); return; }
        menuBtnDict.Add(_btn.moduleType, _btn);
    }


    protected override void RegisterEvent()
    {
        base.RegisterEvent();
        OnEvent(HKDispatcherEventDefine.Treasure_Change_Event, (object obj) =>
        {
            // A treasure change only asks the city manager to recheck forge tips; no button is
            // touched here directly.
            HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().CheckForgeTips();
        });
        OnEvent(HKDispatcherEventDefine.Globle_MenuWindow_Refresh_Btn_State_Event, (obj) =>
        {
            // A null payload becomes 0, which the RefreshMenuBtnState summary treats as
            // refresh-all. Any other value must be a boxed int.
            HKModuleDefine.moduleType moduleType = (HKModuleDefine.moduleType)(obj == null ? 0 : (int)obj);
            RefreshMenuBtnState(moduleType);
            RefreshActivityButton();
        });
        OnEvent(HKDispatcherEventDefine.Globle_MenuWindow_Show_Function_Button_Event, (obj) =>
        {
            // Unboxing with (int)obj throws on a null payload, so senders must always pass a
            // module type.
            ShowFunctionButton((HKModuleDefine.moduleType)(int)obj);
        });
        OnEvent(HKDispatcherEventDefine.Global_Equip_Quick_Equip_Event, (obj) =>
        {
            btnSuit.GetComponent<HKMenuButtonExtra_MakeSuit>().ShowDressPar();
        });
        // The state refresh runs first, so the effect's SetMenuState(true, true) on the unlocked
        // button is applied last.
        OnEvent(HKDispatcherEventDefine.Globle_MenuWindow_Show_Module_Open_Effect_Event, (obj) =>
        {
            RefreshMenuBtnState();
            ShowModuleOpenEffect();
        });

        // 加红注册监听
        OnEvent(HKDispatcherEventDefine.MenuWinBtnChangeRed, (obj) =>
        {
            var moduleTypeTmp = (HKModuleDefine.moduleType)(int)obj;
            // The red dot is shown exactly when the city manager's showTipModules list contains
            // the module. ShowTip then recomputes otherBtn's dot.
            ShowTip(moduleTypeTmp, HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().showTipModules.Contains(moduleTypeTmp));
        });
    }


    /// <summary>
    /// Returns null when the parent module has no button. Otherwise it calls ChangeBtnForModuleOpen
    /// with hide set to true, then returns the shared moveTargetObj moved to the parent button's
    /// world position.
    /// </summary>
    public GameObject GetModuleOpenMoveTarget(HKModuleDefine.moduleType _moduleType, HKModuleDefine.moduleType _parentModuleType)
    {
        if (menuBtnDict.ContainsKey(_parentModuleType))
        {
            ChangeBtnForModuleOpen(_moduleType, _parentModuleType, true);
            moveTargetObj.transform.position = menuBtnDict[_parentModuleType].transform.position;
            return moveTargetObj;
        }
        return null;
    }

    /// <summary>
    /// 根据btn类型获取按钮
    /// </summary>
    public HKMenuButtonControl GetMenuBtnByType(HKModuleDefine.moduleType _moduleType)
    {
        HKMenuButtonControl returnToggle = null;
        // TryGetValue leaves returnToggle null for an unknown type, so callers must check for
        // null.
        menuBtnDict.TryGetValue(_moduleType, out returnToggle);
        return returnToggle;
    }

    public bool HaveModuleOpenBtn(HKModuleDefine.moduleType _moduleType)
    {
        return menuBtnDict.ContainsKey(_moduleType);
    }

    public void ChangeBtnForModuleOpen(HKModuleDefine.moduleType _moduleType, HKModuleDefine.moduleType _parentModuleType, bool _hide)
    {
        // Acts only when the module is its own parent, meaning the module owns a menu button
        // directly.
        if (_moduleType != _parentModuleType) { return; }
        if (!HaveModuleOpenBtn(_parentModuleType)) { return; }
        var btn = menuBtnDict[_parentModuleType];
        // With _hide set to true the button stays active but drawn at alpha 0.01. With false,
        // alpha goes back to 1 and the GameObject is deactivated.
        btn.GetComponent<UIWidget>().alpha = _hide ? 0.01f : 1;//透明度
        btn.gameObject.SetActive(_hide);
        if (_hide)
        {
            // Reposition runs at once, not through repositionNow, so the grid layout is final in
            // the same frame that GetModuleOpenMoveTarget reads the button position.
            NGUITools.FindInParents<UIGrid>(btn.gameObject).Reposition();
        }
    }

    public override void OnClose()
    {
        base.OnClose();
        App.Make<ElnoDex.IEventComponent>().RemoveGlobleEventListener(this, HKDispatcherEventDefine.Global_OpenPrimWindow);
        App.Make<ElnoDex.IEventComponent>().RemoveGlobleEventListener(this, HKDispatcherEventDefine.Globle_NewestFinishMainTaskId);

        HKSingletonMonoBehaviour<HKEventController>.GetInstance().RemoveGlobleEventListener(this, HKDispatcherEventDefine.MenuWinBtnChangeRed);
        // Resets the shared static counter whenever this window closes.
        m_openModelNum = 0;
    }

    private void SetAlpha(List<UIWidget> _tempList, float _alpha)
    {
        if (_tempList != null)
        {
            for (int i = 0; i < _tempList.Count; i++)
            {
                _tempList[i].alpha = _alpha;
                // Each TweenAlpha is disabled so it cannot keep driving alpha and overwrite the
                // value just set.
                tween = _tempList[i].GetComponent<TweenAlpha>();
                if (tween != null)
                {
                    tween.enabled = false;
                }
            }
        }
    }

    public override void OnOpen()
    {
        base.OnOpen();
        // Stays true for 0.5 s after opening, until the delayed callback below clears it.
        delayEnable = true;

        RefreshMenuBtnState();

        HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().DelayExecute(0.5f, () =>
        {
            delayEnable = false;
        });

        RefreshActivityButton();
        // The guide manager registers this window under its full type name. GetInstanceName
        // returns the same string.
        HKSingletonMonoBehaviour<HKGuideManager>.GetInstance().Register(this, this.gameObject, this.GetType().FullName);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    #region private function
    /// <summary>
    /// 打开某个按钮
    /// </summary>
    private void ShowFunctionButton(HKModuleDefine.moduleType _openType)
    {
        // openType is stored before any early return, so a later effect event still uses this type
        // even when no window opens here.
        this.openType = _openType;
        // Stops any coroutines running on this window before the refresh.
        base.StopAllCoroutines();
        Dictionary<HKModuleDefine.moduleType, table_model_open> openModeles = DataBaseManager<HKModuleOpenManager, table_model_open>.GetInstance().Data;
        RefreshMenuBtnState();
        if (openType == HKModuleDefine.moduleType.None) { return; }
        // Only modules queued in waitShowEffectList go on to the open window. Others just get the
        // state refresh above.
        if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().waitShowEffectList.Contains(this.openType)) { return; } //不在待开启列表
        if (HKModuleOpenDataManager.AllowShowOpenEffect)
        {
            //新手Lv.10时，放到Lv.10开放对话后执行！
            if (!CommonTools.IsInMainCity() || HKApplicationDefine.UpgradeLevel_Watting_1004011 || HKApplicationDefine.UpgradeLevelInBattle ||
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.PlayerLevelUpgrade) || HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.ModuleOpenWindow)) { return; }
            // Reached only when AllowShowOpenEffect is set, the player is in the main city, no
            // level-up wait flags are raised, and neither the level-up window nor the module-open
            // window is showing.
            ShowModuleOpenWin(openType);
        }
    }
    /// <summary>
    /// 刷新按钮点击状态 为0时是全部显示
    /// </summary>
    private void RefreshMenuBtnState(HKModuleDefine.moduleType _mType = HKModuleDefine.moduleType.None)
    {
        if (_mType == HKModuleDefine.moduleType.None)
        {
            foreach (var item in menuBtnDict)
            {
                // The None key is always enabled. Every other key follows
                // HKModuleOpenDataManager.IsOpen; JingPo only adds a log line.
                if (item.Key == HKModuleDefine.moduleType.None)
                {
                    item.Value.SetMenuState(true);

                }
                else if (item.Key == HKModuleDefine.moduleType.JingPo)
                {
                    HKDebug.Log("jingpo", "g");
                    item.Value.SetMenuState(HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(item.Key));
                }
                else
                {
                    item.Value.SetMenuState(HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(item.Key));
                }
            }
            // Runs after the loop, so otherBtn's state comes from the tip manager's ShowBtn, not
            // from IsOpen on its module type.
            this.otherBtn.SetMenuState(HKSingletonMonoBehaviour<HKMenuWindowOtherTipRedManager>.GetInstance().ShowBtn());
            // repositionNow asks each grid to lay itself out again on its next update, so all
            // seven containers close gaps left by hidden buttons.
            this.menuContainer1.repositionNow = true;
            this.menuContainer2.repositionNow = true;
            this.menuContainer3.repositionNow = true;
            this.menuContainer4.repositionNow = true;
            this.menuContainer5.repositionNow = true;
            this.menuContainer6.repositionNow = true;
            this.menuContainer7.repositionNow = true;
        }
        else
        {
            HKMenuButtonControl btn = null;
            if (menuBtnDict.TryGetValue(_mType, out btn))
            {
                btn.SetMenuState(HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(_mType));
                this.otherBtn.SetMenuState(HKSingletonMonoBehaviour<HKMenuWindowOtherTipRedManager>.GetInstance().ShowBtn());

                // A single-type refresh re-lays out only the grid that holds that button. If the
                // type is unknown, nothing is changed except otherBtn's red dot below.
                var grid = NGUITools.FindInParents<UIGrid>(btn.gameObject);
                if (grid != null)
                {
                    grid.repositionNow = true;
                }
            }
        }
        // Runs in both branches, so otherBtn's red dot always reflects the latest button states.
        ChangeOtherBtnRed();
    }

    /// <summary>
    /// 打开开启提示窗口
    /// </summary>
    private void ShowModuleOpenWin(HKModuleDefine.moduleType _moduleType)
    {
        // Both menu groups are spread before the check, so they open even when the window is then
        // skipped outside the main city.
        SpreadMenuButtons();
        if (!CommonTools.IsInMainCity()) { return; }
        // The open window is created only when it is not already open, so a second unlock arriving
        // meanwhile does not replace the tip being shown.
        if (!HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.ModuleOpenWindow))
        {
            var win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKModuleOpenWindow>(HKUIDefine.WindowType.ModuleOpenWindow, false);
            win.ShowTipData(_moduleType);
        }
    }

    private void TweenAlphaEffect(List<UIWidget> _tempList, float _alpha, float _duration)
    {
        if (_tempList != null)
        {
            for (int i = 0; i < _tempList.Count; i++)
            {
                // TweenAlpha.Begin is called on each widget's GameObject, and every tween shares
                // the same totalDelay. With totalDelay 0.3 and three widgets, all three fade
                // together after 0.3 s.
                tween = TweenAlpha.Begin(_tempList[i].gameObject, _duration, _alpha);
                tween.delay = totalDelay;
            }
        }
    }
    #endregion

    #region menu UI event

    private void OnMenuBtnClick(HKMenuButtonControl _menuBtn)
    {
        if (otherBtn == _menuBtn)
        {
            // The other button does not open a module. It attaches the tip popup under
            // otherCanvasParent and then moves that parent up and to the left of the button's
            // world position.
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().Attach<HKUIMenuWindowOtherTip>(HKUIDefine.WindowType.MenuWindowOtherTip, this, otherCanvasParent.transform, Vector3.zero);
            var v = otherBtn.transform.position;
            otherCanvasParent.transform.position = new Vector3(v.x - 0.08888889f, v.y + 0.08888889f, v.z);
            return;
        }
        else
        {
            // The event is broadcast only when IsOpen, called with its extra true argument,
            // reports the module as open. Closed modules ignore the click.
            if (HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(_menuBtn.moduleType, true)) HKEventSystem.getInstance().broadcastEvent(1019, _menuBtn.moduleType);
        }
    }

    public void SwitchMenuToggle()
    {
        // UIButton.current identifies the clicked button. When it is null, as in Awake, both
        // toggles are switched.
        UIButton btn = UIButton.current;
        if (btn == null || btn == menuToggleBtn_BR)
        {
            if (menuToggleBtn_BR.name == "show")
            {
                // The collider stays off until the slide ends, which blocks repeated clicks during
                // the 0.2 s tween.
                menuToggleBtn_BR.GetComponent<BoxCollider2D>().enabled = false;
                menuToggleBtn_BR.name = "hide";
                menuToggleBtn_BR.normalSprite = HKIconDefine.city_menu_bottom_right_button_icon_hide;
                menuToggleBtn_BR.GetComponent<UISprite>().spriteName = menuToggleBtn_BR.normalSprite;
                TweenPosition tp = TweenPosition.Begin(tweenGo2, 0.2f, new Vector3(1000, 0, 0));
                tp.delay = 0;
                // tp is reassigned here, so the onFinished hookup below waits on the tweenGo1
                // tween, not the tweenGo2 one.
                tp = TweenPosition.Begin(tweenGo1, 0.2f, new Vector3(0, -800, 0));
                tp.delay = 0;

                // The final true makes the callback one-shot, so repeated toggles do not pile up
                // re-enable handlers.
                EventDelegate.Add(tp.onFinished, delegate { menuToggleBtn_BR.GetComponent<BoxCollider2D>().enabled = true; }, true);

            }
            else
            {
                menuToggleBtn_BR.GetComponent<BoxCollider2D>().enabled = false;
                menuToggleBtn_BR.name = "show";
                menuToggleBtn_BR.normalSprite = HKIconDefine.city_menu_bottom_right_button_icon_show;
                menuToggleBtn_BR.GetComponent<UISprite>().spriteName = menuToggleBtn_BR.normalSprite;
                // Showing moves both groups back to their origin over 0.2 s.
                TweenPosition tp = TweenPosition.Begin(tweenGo2, 0.2f, Vector3.zero);
                tp.delay = 0;
                tp = TweenPosition.Begin(tweenGo1, 0.2f, Vector3.zero);
                tp.delay = 0;

                EventDelegate.Add(tp.onFinished, delegate { menuToggleBtn_BR.GetComponent<BoxCollider2D>().enabled = true; }, true);

            }
        }
        if (btn == null || btn == menuToggleBtn_TR)
        {
            if (menuToggleBtn_TR.name == "show")
            {
                menuToggleBtn_TR.GetComponent<BoxCollider2D>().enabled = false;
                // The top-right toggle turns over 0.1 s, to 0° when hiding and to 180° about y
                // when showing, while tweenGo3 slides to x 1200 or x 351.
                TweenRotation tr = TweenRotation.Begin(menuToggleBtn_TR.gameObject, 0.1f, Quaternion.Euler(new Vector3(0, 0, 0)));
                tr.delay = 0;

                TweenPosition tp = TweenPosition.Begin(tweenGo3, 0.2f, new Vector3(1200, 0, 0));
                tp.delay = 0;
                EventDelegate.Add(tp.onFinished, delegate { menuToggleBtn_TR.GetComponent<BoxCollider2D>().enabled = true; }, true);
                // The name is flipped only after the tweens start. The next call reads this value
                // to pick the opposite branch.
                menuToggleBtn_TR.name = "hide";
            }
            else
            {
                menuToggleBtn_TR.GetComponent<BoxCollider2D>().enabled = false;
                TweenRotation tr = TweenRotation.Begin(menuToggleBtn_TR.gameObject, 0.1f, Quaternion.Euler(new Vector3(0, 180, 0)));
                tr.delay = 0;

                TweenPosition tp = TweenPosition.Begin(tweenGo3, 0.2f, new Vector3(351, 0, 0));
                tp.delay = 0;
                EventDelegate.Add(tp.onFinished, delegate { menuToggleBtn_TR.GetComponent<BoxCollider2D>().enabled = true; }, true);
                menuToggleBtn_TR.name = "show";
            }
        }
        // The sound plays on every call, including the forced calls from Awake and
        // SpreadMenuButtons.
        HKAudio.Play("菜单中页签选择");
    }

    #endregion

    public void SpreadMenuButtons()
    {
        // Faking UIButton.current lets one toggle be switched at a time. Setting the name to
        // "hide" forces the else branch, so both groups always end up shown: a group named "show"
        // is rebuilt as shown, not hidden.
        UIButton.current = menuToggleBtn_BR;
        menuToggleBtn_BR.name = "hide";
        this.SwitchMenuToggle();
        // Cleared so later code does not see this button as the one being clicked.
        UIButton.current = null;

        UIButton.current = menuToggleBtn_TR;
        menuToggleBtn_TR.name = "hide";
        this.SwitchMenuToggle();
        UIButton.current = null;
    }

    /// <summary>
    /// 显示btn红点
    /// </summary>
    public void ShowTip(HKModuleDefine.moduleType _targetBtnType, bool _isShow)
    {
        HKMenuButtonControl btn = null;
        if (menuBtnDict.TryGetValue(_targetBtnType, out btn))
        {
            btn.ShowTip(_isShow);
        }
        ChangeOtherBtnRed();
    }

    #region 模块开启特效

    /// <summary>
    /// If openType has no button, the particle is skipped, but the module is still unlocked and the
    /// flags below still change.
    /// </summary>
    private void ShowModuleOpenEffect()
    {
        HKMenuButtonControl btn = null;
        if (menuBtnDict.TryGetValue(openType, out btn))
        {
            btn.SetMenuState(true, true);
            this.openPar1.transform.parent = btn.transform;
            this.openPar1.transform.localPosition = Vector3.zero;
            this.openPar1.transform.localScale = Vector3.one;
            // Stopping before playing restarts the particle when it is already running. The
            // delayed call below stops it again after 1.8 s.
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(openPar1, false, false);
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(openPar1, true, false);
        }
        vp_Timer.In(1.8f, () =>
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(openPar1, false, false);
        });
        HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().UnLockModule(this.openType);
        RefreshActivityButton();
        // Cleared after one effect, so later show-function events only refresh state until
        // something sets the flag again.
        HKModuleOpenDataManager.AllowShowOpenEffect = false;
        otherBtn.SetMenuState(HKSingletonMonoBehaviour<HKMenuWindowOtherTipRedManager>.GetInstance().ShowBtn());
        ChangeOtherBtnRed();
    }
    #endregion


    #region 节日活动按钮

    /// <summary>
    /// 刷新活动按钮
    /// </summary>
    private void RefreshActivityButton()
    {
        foreach (var kv in menuBtnDict)
        {
            // Each button's effect and new-icon state follow IsOpen for its module type, the same
            // test RefreshMenuBtnState uses.
            kv.Value.SetEffectProgress(HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(kv.Key));
            kv.Value.SetModelNewIcon(HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(kv.Key));
        }
        // The activity button is hidden first, then shown only when a current activity exists and
        // its id matches a row in the activity table.
        activityOpen.gameObject.SetActive(false);
        var baseData = HKSingletonMonoBehaviour<HKActivityNetDataManager>.GetInstance().GetCurrentActivity();
        if (baseData == null) { return; }
        var table = DataBaseManager<HKTableActivityDataManager, table_activity>.GetInstance().GetActivityById(baseData.id);
        if (table == null) { return; }
        activityOpen.gameObject.SetActive(true);
        var grid = NGUITools.FindInParents<UIGrid>(activityOpen.gameObject);
        if (grid != null)
        {
            grid.repositionNow = true;
        }

        activityOpen.otherTipsLabel.color = Color.white;
        activityOpen.nameLabel.text = table.name_i18n;
        bool isOpen = baseData.IsOpen();
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(activityOpen.roundPar, isOpen, false);
        RefreshActivityOpen();
        activityOpen.InitClick();
        // Plain assignment replaces any earlier handler, so repeated refreshes do not stack
        // clicks. The handler fetches the current activity again at click time and does not
        // capture the one loaded here.
        activityOpen.onMenuBtnClick = (s) =>
        {
            var b = HKSingletonMonoBehaviour<HKActivityNetDataManager>.GetInstance().GetCurrentActivity();
            HKSingletonMonoBehaviour<HKActivityNetDataManager>.GetInstance().ClickItem(b.id);
        };
    }

    /// <summary>
    /// 刷新某个活动按钮
    /// </summary>
    private void RefreshActivityOpen()
    {
    }

    private void RefreshActivityTimeLabel()
    {
        var baseData = HKSingletonMonoBehaviour<HKActivityNetDataManager>.GetInstance().GetCurrentActivity();
        // Does nothing when no activity exists or the activity button is hidden.
        if (baseData == null || !activityOpen.gameObject.activeSelf) { return; }

        int leftTime = 0;
        string tempTipStr = string.Empty;
        // In this state the label counts down to the start. In any other state it shows the
        // remaining time. When neither value is positive, leftTime stays 0 and the tip text is
        // empty.
        if (baseData.m_ActivityState == ActivityState.调度阶段)
        {
            if (baseData.CountDownTime > 0) //还没开启，显示开启倒数时间
            {
                leftTime = baseData.CountDownTime;
                tempTipStr = "[ff5656](" + HKI18NDefine.Translate_129 + ")[-]"; //距离活动开始
            }
        }
        else
        {
            if (baseData.SurplusTime > 0)
            {
                leftTime = baseData.SurplusTime;
                tempTipStr = "[28E299FF](" + HKI18NDefine.Translate_128 + ")[-]";
            }
        }
        activityOpen.otherTipsLabel.text = tempTipStr;

        string timeStr = CommonTools.GetTimeStr(leftTime);
        activityOpen.validityLabel.text = timeStr;
    }

    #endregion

    #region 新手引导相关

    public void GuideProgress(HKGuideBaseData _baseData)
    {
        // Logs only for the first step of a guide. Other steps and null data are ignored.
        if (_baseData != null && _baseData.sequence == 1)
        {
            HKDebug.LogOrange("引导第一步。。。。");
        }
    }


    public void GuideClear()
    {
        HKDebug.Log("引导完毕，处理后续事件");
    }

    /// <summary>
    /// Matches the name OnOpen passes to HKGuideManager.Register.
    /// </summary>
    public string GetInstanceName()
    {
        return this.GetType().FullName;
    }

    #endregion

    /// <summary>
    /// Orders transforms by the integer value of their names, not by string order. Names "3" and
    /// "10" give 3 &lt; 10, so this returns -1, where string order would put "10" first.
    /// Non-numeric names count as 0.
    /// </summary>
    public int TopRightMenuGridOrder(Transform a, Transform b)
    {
        int ia = GetInt(a.name);
        int ib = GetInt(b.name);

        if (ia < ib)
        {
            return -1;
        }
        else if (ia > ib)
        {
            return 1;
        }
        else
        {
            return 0;
        }
    }

    private static int GetInt(string str)
    {
        int i = 0;
        // A name that does not parse, or is null or empty, returns 0, so such entries sort
        // together with a name of "0".
        if (int.TryParse(str, out i))
        {
            return i;
        }
        else
        {
            return 0;
        }
    }
}
