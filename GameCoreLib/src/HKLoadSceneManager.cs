/*
 * Runs every scene switch. LoadSceneAsyncByName exits the current scene state, opens the loading
 * UI and starts Unity's asynchronous load. Update polls that load each frame and feeds its
 * progress to the loading window. When progress reaches 1, LoadEndEvent finds the state registered
 * for the loaded name, enters it and closes the loading UI half a second later. nextSceneName
 * marks a load in flight: it is set when a load starts and cleared when it ends, which makes
 * repeated finish calls return early. Return-to-city and enter-instance events are answered by
 * server requests whose replies start the loads.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;
using UnityEngine.SceneManagement;

public class HKLoadSceneManager : HKSingletonMonoBehaviour<HKLoadSceneManager>
{
    #region 共有属性和方法

    /// <summary>
    /// 目前场景状态
    /// </summary>
	private HKSceneStateBaseModel currentSceneState;

    /// <summary>
    /// Settable from outside; whatever it holds when the next load starts receives ExitScene.
    /// </summary>
    public HKSceneStateBaseModel CurrentSceneState
    {
        get { return currentSceneState; }
        set { currentSceneState = value; }
    }

    /// <summary>
    /// Name of the scene being loaded. LoadSceneAsyncByName sets it, LoadEndEvent reads and clears
    /// it, and OpenInCity polls it; null or empty means no load is pending.
    /// </summary>
    public string nextSceneName;

    #endregion

    #region 内部属性和方法
    /// <summary>
    /// 场景状态字典
    /// </summary>
    private readonly Dictionary<string, HKSceneStateBaseModel> sceneStateBaseModels = new Dictionary<string, HKSceneStateBaseModel>();

    /// <summary>
    /// Registers event handlers and maps each Unity scene name to the state object entered after
    /// that scene loads. Dictionary.Add throws on a repeated key, so each name may appear once.
    /// Several names share a state class, but each name gets its own instance.
    /// </summary>
    private void Awake()
    {
        HKEventSystem.getInstance().addEventListener(GameEvent.Back_To_City, ReturnCity);
        HKEventSystem.getInstance().addEventListener(HKUIEventTypeDefine.LeaveSceneImmediately, ReturnCity);
        // Event 1028 carries a stage id to EnterInstance.
        HKEventSystem.getInstance().addEventListener(1028, EnterInstance);
        sceneStateBaseModels.Clear();
        sceneStateBaseModels.Add("HKScene_ResCheck", new HKScene_Login());

        sceneStateBaseModels.Add("HKScene_CH_Show", new HKScene_CrateRole());
        sceneStateBaseModels.Add("HKScene_MainCity", new HKScene_MainCity());
        sceneStateBaseModels.Add("HKScene_GameInstance", new HKScene_Instance());
        sceneStateBaseModels.Add("HKScene_Dungeon", new HKScene_Dungeon());

        sceneStateBaseModels.Add("HKScene_1V1Test", new HKScene_1V1Test());
        sceneStateBaseModels.Add("HKScene_ShiLianZhiDi", new HKScene_ShiLianZhiDi());

        sceneStateBaseModels.Add("HKScene_LeiTaiSai", new HKScene_LaiTaiSai());
        sceneStateBaseModels.Add("HKScene_Experience", new HKScene_Experience());
        sceneStateBaseModels.Add("HKScene_QueRomit", new HKScene_QueRomit());
        sceneStateBaseModels.Add("HKScene_GuildBoss", new HKScene_GuildBoss());
        sceneStateBaseModels.Add("HKScene_PveTianTi", new HKScene_Ladder());
        sceneStateBaseModels.Add("HKScene_Cangqiongzhengba_01", new HKScene_BattleOfAbyss());
        sceneStateBaseModels.Add("HKScene_Wangzhefenzheng", new HKScene_KingOfWar());
        sceneStateBaseModels.Add("HKScene_LieShaMiShi", new HKScene_LieShaMiShi());
        sceneStateBaseModels.Add("HKScene_XueXingZhiDi", new HKScene_XueXingZhiDi());
        sceneStateBaseModels.Add("HKScene_ShiKongLieXi", new HKScene_Rift());
        sceneStateBaseModels.Add("HKScene_Diyuliexi_01", new HKScene_RiftInfernal());
        sceneStateBaseModels.Add("HKScene_Guizuliexi_01", new HKScene_RiftNoble());
        sceneStateBaseModels.Add("HKScenes_C3S7", new HKScene_LianyuZhita());
        sceneStateBaseModels.Add("HKScenes_Ruins", new HKScene_Ruins());
        sceneStateBaseModels.Add("HKScenes_Ruins_Guide", new HKScene_Ruins_Guide());
        sceneStateBaseModels.Add("HKScene_WorldBoss02", new HKScene_ShenyunZhidi());
        sceneStateBaseModels.Add("HKScene_Tanlan", new HKScene_Tanlan());
        // Two keys map to two separate HKScene_Tanlan objects; the three team tower keys below
        // likewise get three separate objects.
        sceneStateBaseModels.Add("HKScenes_Com", new HKScene_Tanlan());
        sceneStateBaseModels.Add("HKScenes_Shilianta_01", new HKScene_BaoshiZhita());
        sceneStateBaseModels.Add("HKScenes_Shenzhuang", new HKScene_TeamTowerShenzhaung());
        sceneStateBaseModels.Add("HKScene_Tianfu", new HKScene_TeamTowerShenzhaung());
        sceneStateBaseModels.Add("HKScene_Xuemai", new HKScene_TeamTowerShenzhaung());
        sceneStateBaseModels.Add("HKScenes_Gonghuizhan", new HKScene_GuildFight());
        sceneStateBaseModels.Add("HKScene_Kuafuzhan", new HKScene_Kuafuzhan());
        // For the login check scene, the SceneLoadEnd event finishes the load directly rather than
        // through progress polling; for other scenes it only logs.
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().AddGlobleEventListener<string>(this, "SceneLoadEnd", o =>
        {
            if (nextSceneName == "HKScene_ResCheck")
            {
                LoadEndEvent();
            }
            HKDebug.Log("场景加载结束 = " + o, "g", "HKDEBUG");
        });
    }

    #endregion

    /// <summary>
    /// The order matters. The old state exits before nextSceneName is replaced, the loading window
    /// is set up before progress reaches it, and the async load starts last.
    /// </summary>
    public void LoadSceneAsyncByName(string _loadSceneName)
    {
        if (CurrentSceneState != null)
        {
            CurrentSceneState.ExitScene();
        }
        nextSceneName = _loadSceneName;
        InitLoadingProgressContent();
        ChangeSceneSettingOther();
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenRoot(HKUIDefine.RootType.ProcessUI);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.Lord, false);
        // An empty name gives null here, so Update keeps reporting the last progress it read.
        asyncOPeration = LocalLoadScene(nextSceneName);
    }

    /// <summary>
    /// asyncOpeartion用来看载入进度的
    /// </summary>
    private AsyncOperation asyncOPeration;

    public System.Action<float> currentLoadSceneProgressCallBack;

    /// <summary>
    /// 每一帧看载入进度
    /// </summary>
    void Update()
    {
        // The operation is never cleared, so after a load currentRealProgress stays at 1 and every
        // frame goes down the finish path again. LoadEndEvent then returns at once because
        // nextSceneName is null.
        if (asyncOPeration != null)
        {
            currentRealProgress = asyncOPeration.progress;
        }

        if (currentRealProgress < 1f)
        {
            UpdateLoadingProgress(currentRealProgress);
        }
        else if (currentRealProgress >= 1f)
        {
            // While the loading window is cached, UpdateLoadingProgress(1) already calls
            // ProgressFinsih, so LoadEndEvent runs twice this frame. The second call returns early
            // on the cleared nextSceneName.
            UpdateLoadingProgress(1);
            ProgressFinsih();
        }
    }

    /// <summary>
    /// 改变场景加载状态
    /// </summary>
    private void ChangeSceneSettingOther()
    {
        // Message tips and the revive and exit countdown windows are closed unconditionally; the
        // experience and quick item tip windows are closed only if open.
        HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().HidePowerMsg();
        HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().HideCommonMsg();
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.ReviveWindow, true);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.ExitCountdownWindow, true);
        if (HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.ShowExpWindow))
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.ShowExpWindow, true);
        }
        if (HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.ItemQuickTipWindow))
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.ItemQuickTipWindow, true);
        }
    }

    /// <summary>
    /// 加载场景方法
    /// </summary>
    /// <param name="_sceneName"></param>
	public AsyncOperation LocalLoadScene(string _sceneName)
    {
        // A missing name returns null without resetting progress or starting a load.
        if (string.IsNullOrEmpty(_sceneName))
        {
            return null;
        }
        // Resets the shown progress to 0 so the bar starts empty for the new scene.
        currentSimlateProgress = 0;
        UpdateLoadingProgress(currentSimlateProgress);
        // With the default LoadSceneMode.Single, the loaded scene replaces all open scenes.
        return SceneManager.LoadSceneAsync(_sceneName);
    }

    /// <summary>
    /// 加载进度完成
    /// </summary>
    private void ProgressFinsih()
    {
        LoadEndEvent();
    }

	/// <summary>
	/// 做加载场景之后的操作操作
	/// </summary>
	public void LoadEndEvent()
	{
		{
            // Nothing is pending once a load has finished here, so repeated calls do nothing.
            if (string.IsNullOrEmpty(nextSceneName))
            {
                return;
            }
            HKSceneStateBaseModel _model = null;
            string targetSceneName=null;
            // Instance scenes share one state. A name containing HKInstance is entered through
            // HKScene_GameInstance, whose sceneName is set to that name. Names containing C4S4 are
            // looked up as they are.
            if (nextSceneName.Contains("HKInstance") && !nextSceneName.Contains("C4S4"))
            {
                targetSceneName = "HKScene_GameInstance";
            }
            else
            {
                targetSceneName = nextSceneName;
            }
            // Set before the lookup, so a scene with no registered state still becomes the current
            // name.
            GameCoreLib.Main.currentSceneName = nextSceneName;
            if (sceneStateBaseModels.TryGetValue(targetSceneName, out _model))
            {
                _model.sceneName = nextSceneName;
                currentSceneState = _model;
                // Half a second after the state reports that it has entered, the loading window
                // and process root close and the camera's field of view is changed.
                currentSceneState.EnterScene(null, delegate
                {
                    vp_Timer.In(0.5f, delegate
                    {
                        HKSingletonMonoBehaviour<HKUIManager>.Instance.CloseWindow(HKUIDefine.WindowType.Lord, true);
                        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseRoot(HKUIDefine.RootType.ProcessUI);
                        HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().ChangeCamerFieldOfViewForLoad();
                    });
                });
            }
            // The name is copied because nextSceneName is cleared now, before the delayed block
            // runs. Clearing it also ends the load as seen by Update and OpenInCity.
            string oldScenName = nextSceneName;
            nextSceneName = null;
            vp_Timer.In(0.5f, delegate
            {
                // The login check scene gets no common UI and no restyling.
                if (string.IsNullOrEmpty(oldScenName) || oldScenName == "HKScene_ResCheck")
                {
                    return;
                }
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenRoot(HKUIDefine.RootType.CommonUI);
                //2画面已经打开了 这个时候刷新一个场景 然后改变2画面的样式
                HKHeroInfoWindow _heroInfoWindow = CatLib.App.Make<GameCoreLib.UI>().Get<HKHeroInfoWindow>(HKUIDefine.WindowType.MainHeroInfo);
                // Restyling happens only if the hero info window already exists; the pass star
                // window is then opened and styled for the same scene.
                if (null != _heroInfoWindow)
                {
                    _heroInfoWindow.ChangeStyle(oldScenName);
                    var _windowLegacy = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKInstanceShowPassStarWindow>(HKUIDefine.WindowType.InstanceShowPassStarWindow, false);
                    _windowLegacy.ChangeStyle(oldScenName);
                    HKDebug.Log("Chagne Style", "g", "HKDEBUG");
                }
            });
		}
    }

    /// <summary>
    /// Cached HKLordWindow of the loading screen; UpdateLoadingProgress sends nothing while it is
    /// null.
    /// </summary>
    private HKLordWindow loadWindow;

    /// <summary>
    /// A missing tip is replaced by a random one. The first call opens the loading window and
    /// caches its HKLordWindow. Later calls reuse it and reinitialise it only when its tips label
    /// exists. Every scene uses the same background name.
    /// </summary>
    public void InitLoadingProgressContent(string _tip = null)
    {
        if (string.IsNullOrEmpty(_tip))
        {
            _tip = GetRandomTip();
        }
        if (null == loadWindow)
        {
            GameObject _lordWindowGameObject = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.Lord,false);
            loadWindow = _lordWindowGameObject.GetComponent<HKLordWindow>();
            if (null != loadWindow)
            {
                loadWindow.Init(null, null, _tip, "UI_loading_BG_Maincity");
            }
        }
        else if (loadWindow.TipsLabel != null)
        {
            loadWindow.Init(null, null, _tip, "UI_loading_BG_Maincity");
        }
    }
    public void UpdateLoadingProgress(float _progress)
    {
        if (null != loadWindow)
        {
            // Progress goes out as the global event loading_update_progress, not as a direct call
            // on the window.
            CatLib.App.Make<ElnoDex.IEventComponent>().SendGlobleEvent("loading_update_progress", _progress);
            if (_progress >= 1)
            {
                ProgressFinsih();
            }
        }
    }

    /// <summary>
    /// tips.json, parsed on first use and kept for later calls.
    /// </summary>
    private LitJson.JsonData jsonTips;

    public string GetRandomTip()
    {
        if (jsonTips == null)
        {
            TextAsset _textTips = HKResLoad.GetInstance().Load("tips.json", false, AssetBundleType.json, "HKJsonText") as TextAsset;
            if (null != _textTips) jsonTips = JsonMapper.ToObject(_textTips.ToString());
        }
        // If the text asset was not loaded, the tip is an empty string.
        if (jsonTips == null)
        {
            return string.Empty;
        }
        int _count = jsonTips.Count;
        // Level 25 or lower draws from the first 10 tips and levels 26 to 35 from the first 25.
        // Higher levels, or no hero, draw from all tips.
        if (null != HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero)
        {
            if (HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.level <= 25)
            {
                _count = 10;
            }
            else if (HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.level > 25 && HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.level <= 35)
            {
                _count = 25;
            }
        }
        // Caps the range at the real count; for example, level 20 with only 6 tips gives 6.
        if (jsonTips.Count < _count)
        {
            _count = jsonTips.Count;
        }
        // The integer overload excludes the upper bound, so a count of 10 picks an index from 0 to
        // 9.
        int _ranCount = UnityEngine.Random.Range(0, _count);
        string _sign = jsonTips[_ranCount].ToString();
        return _sign;
    }

    private string lastSceneName;


    #region ResourcesLoad
    public bool isResourceLoad;

    /// <summary>
    /// Last progress read from the async operation, from 0 to 1; it keeps its value between loads.
    /// </summary>
    private float currentRealProgress;
    private float currentSimlateProgress;
    #endregion



    #region 回城

    /// <summary>
    /// Back to the main city from a stage or an activity scene (event 1123, with the window to
    /// open there or null; the exit countdown's end, LeaveSceneImmediately, with none): the server
    /// is told (reqinstanceGoCity), its answer loads the city
    /// (C101105_InstanceGoCity_Back), and the window opens once the city is entered. The position
    /// sent (the hero's, where it leaves) and the type byte (0) are guesses: the code names neither.
    /// </summary>
    private void ReturnCity(object _openWindow)
    {
        // A null argument means there is no window to open; any other value must be a boxed
        // WindowType, or the cast throws.
        HKUIDefine.WindowType window = null == _openWindow ? HKUIDefine.WindowType.None : (HKUIDefine.WindowType)_openWindow;
        HKHeroL hero = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero;
        // Without a hero, Vector3.zero is sent as the position.
        HKRequestManager.getInstance().reqinstanceGoCity(null != hero ? hero.HKTransform.position : Vector3.zero, default(HKInstanceToCityOpenWinDefine.type), (int)window);
        if (window != HKUIDefine.WindowType.None)
        {
            StartCoroutine(OpenInCity(window));
        }
    }

    /// <summary>
    /// Waits for the city's load to start (the server's answer) and to end, then opens the window.
    /// </summary>
    private System.Collections.IEnumerator OpenInCity(HKUIDefine.WindowType _window)
    {
        bool loading = false;
        // Waits until nextSceneName has been seen as HKScene_MainCity and then cleared. The name
        // goes from null, to HKScene_MainCity once the server's answer starts the load, to null
        // after LoadEndEvent; only then does the loop end.
        while (!loading || !string.IsNullOrEmpty(nextSceneName))
        {
            // The flag stays true once set, so the later clearing ends the wait. Loads of other
            // scenes leave it false, and waiting continues.
            loading |= nextSceneName == "HKScene_MainCity";
            yield return null;
        }
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(_window);
    }

    #endregion

    #region 进副本

    /// <summary>
    /// To a stage (event 1028, with the stage's id, as HKModulesOpenWindowManager.Go2Instance
    /// sends it): the server is asked to enter it with its config (reqInstanceEnter), and its answer
    /// loads the instance (C101101_InstanceEnter_Back). A stage the table lacks is not asked for.
    /// </summary>
    private void EnterInstance(object _instanceId)
    {
        // The event value must be a boxed int; any other type makes the unboxing throw.
        table_instance_model model = DataBaseManager<HKInstanceModelManager, table_instance_model>.GetInstance().GetInstanceModelById((int)_instanceId);
        if (null != model)
        {
            HKRequestManager.getInstance().reqInstanceEnter(model.id, model.defence_instance_config_id);
        }
    }

    #endregion
}
