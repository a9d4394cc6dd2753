/*
 * Acts as a singleton front for the UI service that CatLib's App.Make resolves, and most window
 * queries, opens, attaches and closes are passed on to it. Before opening a window it applies its
 * own gates: the ban list and a module check for the recharge window. On close it consults a
 * reopen registry filled by AddReopenWindow, so registrations must come before the matching
 * CloseWindow. ChangeLightForUIModel swaps the tagged scene light into a preset while any listed
 * window counts as open and restores it when the last one leaves. Calls to it must therefore come
 * in open/close pairs, and ClearData empties that count.
 */
using GameCoreLib;
using GameHotfix;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Assets.CymeRix.HKModel.HKUI.L;
using CatLib;
using ElnoDex;
using XLua;
using LitJson;

/// <summary>
/// 遗留的类
/// 在使用过程中有部分逻辑比较完整，暂时没有使用框架实现，
/// 后期需要重新设计。
/// </summary>


[LuaCallCSharp]
public partial class HKUIManager : HKSingletonMonoBehaviour<HKUIManager>
{
    /// <summary>
    /// 记录当前触发窗口的按钮，
    /// </summary>
    public UIButton currentClick = null;
    
    /// <summary>
    /// 调用参数
    /// </summary>
    public object callParam;

    /// <summary>
    /// 返回参数.
    /// </summary>

    public object returnParam;

    public static UIRoot Root2D = null;
    public static Transform UIPool = null;

    /// <summary>
    /// Holds the list that ChangeUIList builds on first read.
    /// </summary>
    private List<HKUIDefine.WindowType> changeUIList = null;

    /// <summary>
    /// Holds the listed windows that currently hold the changed light. The light is switched only
    /// when this set goes from empty to non-empty and back again.
    /// </summary>
    private List<HKUIDefine.WindowType> currLigthWindows = new List<HKUIDefine.WindowType>();

    /// <summary>
    /// Windows that may not open (AddBanWindow) until they are released (RemoveBanWindow).
    /// </summary>
    private List<HKUIDefine.WindowType> banWindows = new List<HKUIDefine.WindowType>();

    /// <summary>
    /// Per window, the windows to open again once it closes (AddReopenWindow).
    /// </summary>
    private Dictionary<HKUIDefine.WindowType, List<HKUIDefine.WindowType>> reopenWindows = new Dictionary<HKUIDefine.WindowType, List<HKUIDefine.WindowType>>();

    /// <summary>
    /// 需要引导的界面列表
    /// </summary>
    public List<HKUIDefine.WindowType> GuanqiaUIList = new List<HKUIDefine.WindowType>()
    {
        HKUIDefine.WindowType.MainHeroInfo,
        HKUIDefine.WindowType.FightButton,
        HKUIDefine.WindowType.BianShenControlWindow,
        HKUIDefine.WindowType.ZoneGuideWindow,
        HKUIDefine.WindowType.AutoFightWindow,
        HKUIDefine.WindowType.NGUIJoystick
    };

    /// <summary>
    /// Builds the four-entry list on the first read and returns that same instance afterwards, so
    /// any change a caller makes to it is seen by every later read.
    /// </summary>
    public List<HKUIDefine.WindowType> ChangeUIList
    {
        get
        {
            if (null == changeUIList)
            {
                changeUIList = new List<HKUIDefine.WindowType>();
                changeUIList.Add(HKUIDefine.WindowType.HeroDetailedInfoWindow);
                changeUIList.Add(HKUIDefine.WindowType.MenuWindow);
                changeUIList.Add(HKUIDefine.WindowType.RoleInfoWindow);
                changeUIList.Add(HKUIDefine.WindowType.SkillWindow);
            }
            return changeUIList;
        }
    }

    public bool SpriteUIBan = false;//ui界面封号
    private Light sceneLigth;//主城灯光
    /// <summary>
    /// Runs FindWithTag on the first access and keeps the Light from that object. While nothing is
    /// found the cache stays null, so every later access searches again.
    /// </summary>
    public Light SceneLigth
    {
        get
        {
            if (null == sceneLigth)
            {
                GameObject lightObj = GameObject.FindWithTag(HKApplicationDefine.MianCityLightTag);
                sceneLigth = null == lightObj ? null : lightObj.GetComponent<Light>();

            }
            return sceneLigth;
        }
    }
    private List<HKUIDefine.WindowType> changeLigthUIs;
    /// <summary>
    /// Built once and then only queried with Contains, so order and repeated entries have no
    /// effect; only membership decides whether ChangeLightForUIModel acts.
    /// </summary>
    public List<HKUIDefine.WindowType> ChangeLigthUIs
    {
        get
        {
            if (null == changeLigthUIs)
            {
                changeLigthUIs = new List<HKUIDefine.WindowType>();
                changeLigthUIs.Add(HKUIDefine.WindowType.RareMountsWindow);
                changeLigthUIs.Add(HKUIDefine.WindowType.MountWindow);
                changeLigthUIs.Add(HKUIDefine.WindowType.RoleInfoWindow);
                changeLigthUIs.Add(HKUIDefine.WindowType.MercenWindow);

                changeLigthUIs.Add(HKUIDefine.WindowType.HeroDetailedInfoWindow);
                changeLigthUIs.Add(HKUIDefine.WindowType.TomorrowReceiveWindow);
                changeLigthUIs.Add(HKUIDefine.WindowType.WingWindow);
                changeLigthUIs.Add(HKUIDefine.WindowType.StrengthenStoneWindow);
                changeLigthUIs.Add(HKUIDefine.WindowType.DarkTowerWindow);
                changeLigthUIs.Add(HKUIDefine.WindowType.JingJiChang1V1MathWindow);
                changeLigthUIs.Add(HKUIDefine.WindowType.Task_XuanShang);
                changeLigthUIs.Add(HKUIDefine.WindowType.MakeSuitWindow);
                changeLigthUIs.Add(HKUIDefine.WindowType.EquipPartWindow);
                changeLigthUIs.Add(HKUIDefine.WindowType.ForgeExtWindow);
                changeLigthUIs.Add(HKUIDefine.WindowType.KingOfWarWindow);
                changeLigthUIs.Add(HKUIDefine.WindowType.WorldBossWindow);
                
                changeLigthUIs.Add(HKUIDefine.WindowType.RankingListWindow);
                changeLigthUIs.Add(HKUIDefine.WindowType.ForgeWindow);
                changeLigthUIs.Add(HKUIDefine.WindowType.LadderWindow);
                changeLigthUIs.Add(HKUIDefine.WindowType.FriendsListsWindow);
                changeLigthUIs.Add(HKUIDefine.WindowType.WALeiChongHaoLiWindow);
                changeLigthUIs.Add(HKUIDefine.WindowType.VipRechargeWindow);
                changeLigthUIs.Add(HKUIDefine.WindowType.SuperTequanWindow);
                changeLigthUIs.Add(HKUIDefine.WindowType.FashionEquipWindow);
                changeLigthUIs.Add(HKUIDefine.WindowType.LikeStageWindow);
                changeLigthUIs.Add(HKUIDefine.WindowType.RiftWindow);
                changeLigthUIs.Add(HKUIDefine.WindowType.RiftInfernalWindow);
                changeLigthUIs.Add(HKUIDefine.WindowType.GuildBossWindow);
                changeLigthUIs.Add(HKUIDefine.WindowType.LikeStageWindow);
                changeLigthUIs.Add(HKUIDefine.WindowType.RankSevenWindow);
                changeLigthUIs.Add(HKUIDefine.WindowType.WALianChongHaoLiWindow);
                changeLigthUIs.Add(HKUIDefine.WindowType.DailyRebateWindow);
                changeLigthUIs.Add(HKUIDefine.WindowType.GongNengYuGaoWindow);
                changeLigthUIs.Add(HKUIDefine.WindowType.GuildTempleWindow);
                changeLigthUIs.Add(HKUIDefine.WindowType.KuafuzhanShenxiangWindow);
                changeLigthUIs.Add(HKUIDefine.WindowType.RuinsWindow);
            }
            return changeLigthUIs;
        }
    }

    
    

    /// <summary>
    /// Holds the light's euler angles from just before the first listed window changed it, so the
    /// last close can put them back.
    /// </summary>
    private Vector3 sceneLightRotation = Vector3.zero;
    GameObject mEffectRoot;
    private static Action fxd;

    void Start()
    {
    }

    public void JoyOpen()
    {
    }

    public void JoyClose()
    {
    }

    /// <summary>
    /// Regists the window.
    /// </summary>
    /// <param name="_window">_window.</param>
    public void RegistWindow(HKUIWindow _window)
    {
    }



    public void OpenRoot(HKUIDefine.RootType _type, bool _ForceRefresh = true)
    {
    }

    /// <summary>
    /// Closes the All Windows With Type
    /// </summary>
    /// <param name="_type">the type.</param>
    public void CloseRoot(HKUIDefine.RootType _type)
    {
    }

    public List<HKUIDefine.WindowType> GetActiveWindowByRoot(HKUIDefine.RootType _type)
    {
        return null;
    }
    private void CloseRoot(HKUIRoot _root)
    {
    }

   

    /// <summary>
    /// Dels the root.
    /// </summary>
    /// <param name="_type">_type.</param>
    public void DelRoot(HKUIDefine.RootType _type)
    {
    }

    /// <summary>
    /// Determines whether this instance is open the specified _type.
    /// </summary>
    /// <param name="_type">_type.</param>
    public bool IsOpen(HKUIDefine.WindowType _type)
    {
        // Passes the question straight to the UI service, so a window counts as open exactly when
        // that service says it is.
        return CatLib.App.Make<GameCoreLib.UI>().IsOpen(_type);
    }

    /// <summary>
    /// Gets the window
    /// </summary>
    /// <returns>The window.</returns>
    /// <param name="_type">the Window Type.</param>
    /// <param name="needInstanceWindow">empty window if not instance, default instance.</param>
    public GameObject GetWindow(HKUIDefine.WindowType _type, bool needInstanceWindow = false)
    {
        // Asks the service for an existing window first. Only when none exists and
        // needInstanceWindow is true does it fall back to GetInstance; with the default false the
        // result is null.
        HKUIWindowBase obj = CatLib.App.Make<GameCoreLib.UI>().Get<HKUIWindowBase>(_type);
        if (null == obj)
        {
            if (needInstanceWindow)
            {
                return CatLib.App.Make<GameCoreLib.UI>().GetInstance<HKUIWindowBase>(_type).gameObject;
            }
            return null;
        }
        return obj.gameObject;
    }

    /// <summary>
    /// Works like the non-generic overload but hands back the typed component instead of its
    /// GameObject.
    /// </summary>
    public T GetWindow<T>(HKUIDefine.WindowType _type, bool needInstanceWindow = false) where T : HKUIWindowBase
    {
        T obj = CatLib.App.Make<GameCoreLib.UI>().Get<T>(_type);
        if (null != obj)
        {
            return obj;
        }
        if (needInstanceWindow)
        {
            return CatLib.App.Make<GameCoreLib.UI>().GetInstance<T>(_type);
        }
        return null;
    }

    /// <summary>
    /// Gets the window
    /// </summary>
    /// <returns>the Open .</returns>
    /// <param name="_type">the Window Type.</param>
    public T OpenWindow<T>(HKUIDefine.WindowType _type, bool _playAnimation = false) where T : HKUIWindowBase
    {
        // A window refused by CheckOpenWin yields null without the UI service ever being asked.
        if (!CheckOpenWin(_type))
        {
            return null;
        }
        return CatLib.App.Make<GameCoreLib.UI>().Open<T>(_type);
    }
    /// <summary>
    /// 实例化一个窗口
    /// </summary>
    /// <param name="_type"></param>
    public void InstanceWindow(HKUIDefine.WindowType _type)
    {
        CatLib.App.Make<GameCoreLib.UI>().InstanceUIWindow<HKUIWindowBase>(_type);
    }

    //对于一些特殊的，还是要现实判断一下的，服务器没事就往外推消息，判断数据
    //有无，显示和隐藏面板
    private bool CheckOpenWin(HKUIDefine.WindowType _type)
    {
        // The ban check runs first, so a banned window never reaches the module check below.
        if (IsBan(_type))
        {
            return false;
        }
        // Only RechargeWindow gets the extra module check; every other type that is not banned
        // passes.
        if (_type == HKUIDefine.WindowType.RechargeWindow)
        {
            if (HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.Recharge, true) == false)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Returns the GameObject of the window it opens, using the same gates as the generic overload.
    /// </summary>
    public GameObject OpenWindow(HKUIDefine.WindowType _type, bool playAnimation = false)
    {
        if (!CheckOpenWin(_type))
        {
            return null;
        }

        // The service may return null; the GameObject is read only when it does not.
        HKUIWindowBase obj = CatLib.App.Make<GameCoreLib.UI>().Open<HKUIWindowBase>(_type);

        if (null != obj)
        {
            return obj.gameObject;
        }

        return null;
    }

    /// <summary>
    /// OpenWindow
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="_type"></param>
    /// <param name="_parent"></param>
    /// <param name="_bindParentTransform"></param>
    /// <param name="_localPos"></param>
    public T Attach<T>(HKUIDefine.WindowType _type, HKUIWindowBase _parent, Transform _bindParentTransform, Vector3 _localPos) where T : HKUIWindowBase
    {
        // Goes straight to the service without CheckOpenWin, so a banned window can still be
        // attached under a parent.
        return CatLib.App.Make<GameCoreLib.UI>().Attach<T>(_type, _parent, _bindParentTransform, _localPos);
    }

    /// <summary>
    /// Are have module window
    /// </summary>
    public bool HasOpenModelWindow()
    {
        // Reports whether a window on the modal layer is open.
        return CatLib.App.Make<GameCoreLib.UI>().HasTypeWindow(WindowLayerType.ModalWindow);
    }

    /// <summary>
    /// Are have module window
    /// </summary>
    public bool HasMaxWindow()
    {
        // Reports whether a window on the primary layer is open.
        return CatLib.App.Make<GameCoreLib.UI>().HasTypeWindow(WindowLayerType.PrimaryWindow);
    }

    /// <summary>
    /// Opens the city main UI.
    /// </summary>
    public void OpenCityMainUI(float delay_joy = 1.5f)
    {
        // Each of these four opens passes through CheckOpenWin on its own. A banned entry is
        // skipped and the others still open, in this order.
        this.OpenWindow<HKMenuWindow>(HKUIDefine.WindowType.MenuWindow);
        this.OpenWindow<HKHeroInfoWindow>(HKUIDefine.WindowType.MainHeroInfo);
        this.OpenWindow<HKCityMainWindowLayer>(HKUIDefine.WindowType.MainCity);

        this.OpenWindow<JoyStickWindow>(HKUIDefine.WindowType.NGUIJoystick);

        CommonTools.ShowMainTaskProgress();
    }

    /// <summary>
    /// Opens every entry of GuanqiaUIList in list order except the ones named in excludeUI. For
    /// example, excludeUI = { NGUIJoystick } opens the first five entries and skips the sixth; with
    /// no arguments all six open.
    /// </summary>
    public void OpenGuanQiaUI(float delay_joy = 1.5f, params HKUIDefine.WindowType[] excludeUI)
    {
        bool excludeFlag = false;
        for (int i = 0; i < GuanqiaUIList.Count; i++)
        {
            excludeFlag = false;

            for (int j = 0; j < excludeUI.Length; j++)
            {
                if (excludeUI[j] == GuanqiaUIList[i])
                {
                    excludeFlag = true;
                    break;
                }
            }
            if (excludeFlag == false)
            {
                // Goes through the singleton accessor rather than this, and through the
                // non-generic OpenWindow, so the ban and module gates still apply to each entry.
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(GuanqiaUIList[i]);
            }
        }

        // Shows the black window with a duration of 1 and a callback that does nothing.
        HKUIBlackWindow.SetBlackWindow(1f, () =>
        {

        }, true);


    }

    /// <summary>
    /// Updates the window.
    /// </summary>
    /// <param name="_type">_type.</param>
    public void UpdateWindow(HKUIDefine.WindowType _type)
    {
        // Looks the window up without creating it, so only a window that already exists gets
        // OnUpdateInfo.
        HKUIWindowBase win = this.GetWindow<HKUIWindowBase>(_type);
        if (null != win)
        {
            win.OnUpdateInfo();
        }
    }

    /// <summary>
    /// Offlines the event.
    /// </summary>
    public void OfflineEvent(){

    }

    /// <summary>
    /// Shows the or hide specified window.
    /// </summary>
    /// <param name="_type">_type.</param>
    /// <param name="_isShow">_is show.</param>
    public void ShowOrHideWindow(HKUIDefine.WindowType _type, bool _isShow)
    {
    }

    public void InitWindow(HKUIDefine.WindowType _type)
    {
    }

    public bool CloseWindow(HKUIDefine.WindowType _type, bool isAutoSet = true)
    {
        // The event name is the prefix joined to the enum name, for example
        // "HKEffectProgressClose_MenuWindow". It is sent even when the window is not open.
        CatLib.App.Make<ElnoDex.IEventComponent>().SendGlobleEvent("HKEffectProgressClose_" + _type ,true);
        // Read before Close because the window would no longer count as open afterwards. Windows
        // registered against it reopen only if it really was open.
        bool wasOpen = IsOpen(_type);
        CatLib.App.Make<GameCoreLib.UI>().Close(_type, true);
        // The windows registered to come back after this one (AddReopenWindow) open again, once.
        List<HKUIDefine.WindowType> reopenList;
        if (wasOpen && reopenWindows.TryGetValue(_type, out reopenList))
        {
            // The entry is removed before the reopen loop, so each registration fires once.
            // Closing the same window again later opens nothing.
            reopenWindows.Remove(_type);
            for (int i = 0; i < reopenList.Count; i++)
            {
                // Each reopen goes through OpenWindow, so a window banned in the meantime stays
                // closed.
                OpenWindow(reopenList[i]);
            }
        }
        return true;
    }

    /// <summary>
    /// The windows of _reOpenList open again when the window _type closes; clearReOpen drops the
    /// ones registered for it before.
    /// </summary>
    public void AddReopenWindow(HKUIDefine.WindowType _type, List<HKUIDefine.WindowType> _reOpenList, bool clearReOpen = false)
    {
        // A fresh list replaces the stored one when none exists or clearReOpen is set. For
        // example, if {C} is stored, adding {A, B} gives {C, A, B}, while adding {A, B} with
        // clearReOpen gives {A, B}.
        List<HKUIDefine.WindowType> reopenList;
        if (!reopenWindows.TryGetValue(_type, out reopenList) || clearReOpen)
        {
            reopenList = new List<HKUIDefine.WindowType>();
            reopenWindows[_type] = reopenList;
        }
        for (int i = 0; i < _reOpenList.Count; i++)
        {
            // Skips entries already present, so registering a window twice still reopens it only
            // once.
            if (!reopenList.Contains(_reOpenList[i]))
            {
                reopenList.Add(_reOpenList[i]);
            }
        }
    }

    public void RemoveReopenWindow(HKUIDefine.WindowType _type, List<HKUIDefine.WindowType> _reOpenList)
    {
        List<HKUIDefine.WindowType> reopenList;
        if (reopenWindows.TryGetValue(_type, out reopenList))
        {
            // Passing the list's Contains as the predicate removes every entry that appears in
            // _reOpenList. The key stays in the dictionary even when its list ends up empty, and
            // closing that window then reopens nothing.
            reopenList.RemoveAll(_reOpenList.Contains);
        }
    }
   
    public void closeAllWindow()
    {
        // A null hold list means that no window is spared.
        closeAllWindow(null);
    }

    /// <summary>
    /// Closes every open window, newest first, except those of _holdWin; the closed ones reopen
    /// nothing.
    /// </summary>
    public void closeAllWindow(List<HKUIDefine.WindowType> _holdWin)
    {
        // GetActiveWindows is oldest first, so walking from the end closes the newest windows
        // first.
        List<HKUIDefine.WindowType> open = GetActiveWindows();
        for (int i = open.Count - 1; i >= 0; i--)
        {
            if (null == _holdWin || !_holdWin.Contains(open[i]))
            {
                // The reopen entry is dropped before closing; otherwise CloseWindow would see the
                // window as open and bring back its registered windows.
                reopenWindows.Remove(open[i]);
                CloseWindow(open[i], true);
            }
        }
    }

    /// <summary>
    /// A linear search of the ban list.
    /// </summary>
    public bool IsBan(HKUIDefine.WindowType _windowType)
    {
        return banWindows.Contains(_windowType);
    }
    
    /// <summary>
    /// 添加封号界面
    /// </summary>
    /// <param name="_windowType"></param>
    public void AddBanWindow(HKUIDefine.WindowType _windowType)
    {
        // The check keeps duplicates out, so a single RemoveBanWindow call always lifts the ban.
        if (!banWindows.Contains(_windowType))
        {
            banWindows.Add(_windowType);
        }
    }

    /// <summary>
    /// 删除封号界面
    /// </summary>
    /// <param name="_windowType"></param>
    public void RemoveBanWindow(HKUIDefine.WindowType _windowType)
    {
        banWindows.Remove(_windowType);
    }

    /// <summary>
    /// 注册协议
    /// </summary>
    /// <param name="_type"></param>
    /// <param name="baseL"></param>
    public static void Regist(Assets.CymeRix.HKModel.HKUI.L.UILogicType _type, Assets.CymeRix.HKModel.HKUI.L.HKUIBaseL baseL) { }

    public static HKUIBaseL GetUIEvent(Assets.CymeRix.HKModel.HKUI.L.UILogicType type, HKUIInterface _interface = null)
    {
        return null;
    }

    public HKUICdshade GetCdShader(Assets.CymeRix.HKModel.HKUI.L.UILogicType _type)
    {
        return null;
    }

    public void ClearCallParam()
    {
        // returnParam is not cleared here.
        this.currentClick = null;
        this.callParam = null;
    }

    public IEnumerable<HKUIDefine.WindowType> ActiveWindows
    {
        get
        {
            return null;
        }
    }

    /// <summary>
    /// The open windows, oldest first.
    /// </summary>
    public List<HKUIDefine.WindowType> GetActiveWindows()
    {
        // The order of the returned list is whatever the UI service gives; closeAllWindow relies
        // on it being oldest first.
        return CatLib.App.Make<GameCoreLib.UI>().GetOpenWindowTypes();
    }

    private Dictionary<ParticleSystem, ParticleSystem> saveDictionary = new Dictionary<ParticleSystem, ParticleSystem>();

    /// <summary>
    /// Does nothing more than activate or deactivate the particle system's GameObject; the system
    /// itself is not played or stopped here.
    /// </summary>
    public void PlayUIEffect(ParticleSystem _particleSystem, bool _isPlay, bool _isForword = false)
    {
        if (null == _particleSystem)
        {
            return;
        }

        _particleSystem.gameObject.SetActive(_isPlay);
    }

    /// <summary>
    /// 支持C#,但不支持lua版的代码
    /// 因为，暂时还不知道lua怎么调用支持默认参数的函数
    /// 如果写成两个接口的话，用在lua上，函数名称又一样了
    /// do this:
    /// 如果以后需要用在lua上，执行代码如下:
    /// Vector3 _aVector = new Vector3(1, 1, 0);
    /// Vector3 _bVector = new Vector3(2, 2, 0);
    /// function执行的时候如下:
    /// UI.PlayUIEffect(_uiEffect, 0, _aVector, _bVector);
    /// </summary>
    /// <param name="_particleSystem"></param>
    /// <param name="_durTime"></param>
    public void PlayUIEffect(GameObject _particleSystem, float _durTime = 1f, Vector3 _fromPos = default(Vector3), Vector3 _toPos = default(Vector3))
    {
        if (null == _particleSystem)
        {
            return;
        }

        // A default Vector3 is the zero vector, so a fromPos of exactly zero cannot be asked for;
        // in that case the current local position is kept.
        if (_fromPos != default(Vector3))
        {
            _particleSystem.gameObject.transform.localPosition = _fromPos;
        }

        if (_toPos != default(Vector3))
        {
            // Starts an NGUI spring tween toward _toPos. Without a _toPos the effect stays where
            // it is.
            SpringPosition.Begin(_particleSystem.gameObject, _toPos, _durTime);
        }
        _particleSystem.gameObject.SetActive(true);
        // Hides the effect after _durTime has passed, whether or not the spring has settled. With
        // the default of 1 the object is visible for about one second.
        HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().DelayExecute(_durTime, () =>
        {
            _particleSystem.gameObject.SetActive(false);
        });
    }

    //获取mold内资源贴图
    public Texture2D GetNormalTexture(string _textureName)
    {
        // Loads the name from the texture bundle category under the given path. The as cast yields
        // null when the result is missing or is not a Texture2D.
        object objDefault = HKResLoad.GetInstance().Load(_textureName, true, AssetBundleType.Texture, "HKAtlas_N/Pics", false);
        return objDefault as Texture2D;
    }

    /// <summary>
    /// 如果打开Win界面的时候，是类似背包，车行等一定需要修改灯光
    /// 如果关闭界面的时候，恢复原来的灯光
    /// </summary>
    /// <param name="_winType"></param>
    /// <param name="_openWin"></param>
    public void ChangeLightForUIModel(HKUIDefine.WindowType _winType, bool _openWin)
    {
        // Windows outside ChangeLigthUIs leave the light and the count untouched.
        if (!this.ChangeLigthUIs.Contains(_winType)) return;
        // SceneLigth looks the light up by tag on first use and caches it. If no object carries
        // the tag, SceneLigth is null and this check returns.
        if (null == this.SceneLigth) return;
        if (_openWin)
        {

            // Only the first listed window to open saves the current rotation and applies the
            // preset angles, intensity 1 and a culling mask that adds the UI layer. Later listed
            // windows only join the set.
            if (currLigthWindows.Count == 0)
            {
                sceneLightRotation = SceneLigth.transform.localEulerAngles;
                SceneLigth.transform.localEulerAngles = new Vector3(22.10024f, -29.70001f, 165.0372f);
                SceneLigth.intensity = 1.0f;
                // Each NameToLayer call gives a layer index, and shifting 1 by it sets that
                // layer's bit; the OR combines the three layers into one mask.
                SceneLigth.cullingMask = (1 << LayerMask.NameToLayer("HKMeshGround")) | (1 << LayerMask.NameToLayer("HKHeroLayer")) | (1 << LayerMask.NameToLayer("UI"));
            }

            // Duplicates are kept out, so a window reported open twice is still released by a
            // single close.
            if (currLigthWindows.Contains(_winType) == false)
            {
                currLigthWindows.Add(_winType);
            }
        }
        else
        {
            if (currLigthWindows.Contains(_winType))
            {
                currLigthWindows.Remove(_winType);
            }

            // Runs when no listed window remains, including a close for a window that was never
            // added. It restores the saved rotation but sets a fixed intensity of 2 and a mask
            // without the UI layer.
            if (currLigthWindows.Count == 0)
            {
                SceneLigth.transform.localEulerAngles = sceneLightRotation;
                SceneLigth.intensity = 2f;
                SceneLigth.cullingMask = (1 << LayerMask.NameToLayer("HKMeshGround")) | (1 << LayerMask.NameToLayer("HKHeroLayer"));
            }
        }
    }

    public void ClearData()
    {
        // Empties the set without restoring the light. The next listed window to open therefore
        // saves whatever rotation the light has at that moment.
        currLigthWindows.Clear();
    }
}
