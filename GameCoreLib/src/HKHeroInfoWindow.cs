/*
 * Drives the permanent hero HUD: the portrait, name, level, VIP, experience, power, HP bar and
 * clock, switching between a main-city layout and an instance layout by scene name. OnOpen caches
 * the hero data through RefershName, fills every widget, starts the slide-in tweens and picks the
 * layout with ChangeStyle. Global events registered in RegisterEvent then keep the experience,
 * level, VIP and HP widgets current, and OnClose stops the clock timer and detaches those
 * listeners. A static instance lets the guide system ask whether the HUD is visible and finished
 * animating.
 */
using System.Collections;
using System.Collections.Generic;
using CatLib;
using UnityEngine;
using UnityEngine.SceneManagement;
using GameCoreLib;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.MainHeroInfo, LayerType = WindowLayerType.Permanent)]
public class HKHeroInfoWindow : HKUIWindowBase, HKGuideCommpant
{
	#region 

	/// <summary>
	/// Set in Awake; read by GuideShowMask and by the tween-finished callback to reach the panel.
	/// </summary>
	private static HKHeroInfoWindow _instance;

	public Transform Offset;//顶部显示区域偏移
	public Transform[] offsetArr;//当前界面动画控制的物体
	public Transform topOffset;
	public Transform topRightOffset;
	public Transform topLeftOffset;//左上角偏移
	public Transform m_leftOffset;
	public Transform m_rightOffset;//右侧偏移
	public Transform m_bottomOffset;
	public Transform m_bottomLeftOffset;
	//主城和副本的元素需要在两个模式下随时切换，因此归类在一起，随场景模式变化；
	/// <summary>
	/// 元素盛放处
	/// </summary>
	public GameObject[] cityGoArr;
	public GameObject[] fubenGoArr;//副本期间的显示部分

	public UISprite pauseIcoBtn;
	public UISprite pauseIconBtn_City;
	public GameObject m_playerIconButton;
	public UISprite headIco_City;
	public UISprite headIco_Fuben;
	public UISprite head_read;//主城有,副本无,主城角色头像旁的小红点
	public HKUIBuffGrid buffGrid;

	public UILabel Lv_City;//角色等级
	public UILabel Lv_FuBen;//角色等级
	public UILabel roleName_City;//角色名字
	public UILabel roleName_Fuben;//角色名字

	public UILabel power_City;//主城模型角色战力
	public ParticleSystem fx_Power;//战力刷新的时候绽放的特效
	public HKHpAnimation Hp_Fuben;//血量相关
	public HKHpAnimation Hp_FubenBtn;//血量相关
	public Transform buffContainer;//状态图标

	public HKAnemiaLayer anemiaLayerSp;//贫血特效

	public HKUIKeyValueUnit VipLv;

	public HKUIKeyValueUnit VipLv_fuben;   //副本界面的VIp显示

	public UISprite vipRedPoint;
	public GameObject btnVIP;

	public GameObject click_mask;//点击事件和动画过程的遮罩

	public UILabel delayTimeLabel; //网络延迟时间显示

	public HKHpAnimation exp_Bottom_City;
	public UILabel Exp_Label;
	public UISprite spriteExpClick1;
	public UILabel labelCurrTime; //当前时间显示


	public HKTreaSureManager treaSureManagerWin; //资源模块

	/// <summary>
	/// Cached hero data, refreshed in RefershName and ChangeStyle; the experience, level, power and
	/// HP methods read this copy rather than asking the sprite manager again.
	/// </summary>
	private HKSpriteData heroData;

	private bool _InCity;
	public bool isCity
	{
		get
		{
			return _InCity;
		}
		set
		{
			_InCity = value;
		}
	}

	private bool _isGuild;

	private bool _isShilian;

	private bool isPause = true;

	private float time_max;
	private float time_now;
	private float time_last;

	private vp_Timer.Handle autoCloseHandle = new vp_Timer.Handle();
	#endregion

	private table_instance_config tempInstanceConfig;
	private table_instance_stars instanceStarData;

	public delegate void OnStopShowGradeWinCountTimeDelegate();
	public static OnStopShowGradeWinCountTimeDelegate OnStopShowGradeWinCountTime;

	System.Text.StringBuilder sb = new System.Text.StringBuilder();
	/// <summary>
	/// Last drawn HP ratio; -1 forces the next ChangeHpByFuBen to redraw, because no real ratio
	/// equals -1.
	/// </summary>
	private float lastHp = -1;

	float testTime = 0;

    public static bool GuideShowMask()
	{
		// True only while the window is active in the hierarchy and its entry tween is over, so
		// guide masks are not placed over panels that are still sliding.
		if (HKHeroInfoWindow._instance != null && HKHeroInfoWindow._instance.gameObject.activeInHierarchy && !HKHeroInfoWindow._instance.isTweening)
		{
			return true;
		}
		return false;
	}

	#region 进入动画相关
	private string loadedLevelName;
	public bool isTweening = false;
	/// <summary>
	/// Each animated offset starts 340 units above rest and tweens down to zero; without a tween it
	/// snaps to rest. Only the last tween gets the finish callback, and as all share one duration
	/// that marks the end of the group.
	/// </summary>
	public System.Collections.IEnumerator Show(bool showTween)
	{
		TweenPosition tpos = null;
		for (int i = 0; i < offsetArr.Length; i++)
		{
			Transform _tempOffset = offsetArr[i];

			if (showTween)
			{
				_tempOffset.localPosition = new Vector3(0f, 340f, 0f);
				tpos = TweenPosition.Begin(_tempOffset.gameObject, HKUIDefine.tweenDuration_CityMain, Vector3.zero);
				tpos.from = new Vector3(0f, 340f, 0f);

			}
			else
			{
				_tempOffset.localPosition = Vector3.zero;
			}
		}
		if (tpos != null)
		{
			// The callback is added as one-shot, so reopening does not stack handlers; the click
			// mask blocks input until it fires.
			EventDelegate.Add(tpos.onFinished, OnTweenShowFinished, true);
			click_mask.SetActive(true);
			isTweening = true;
		}
		yield return 0;
	}

	private void OnTweenShowFinished()
	{
		// Read before anything else, since UITweener.current only names the tween that is
		// finishing during its callback.
		UITweener tw = UITweener.current;
		if (_instance != null)
		{
			UIPanel p = _instance.GetComponent<UIPanel>();

			if (p != null)
			{
				// Invalidating the panel and each offset's widget makes NGUI redraw at the final
				// positions after the move.
				p.Invalidate(true);
			}
		}
		if (tw != null)
		{
			isTweening = false;
			for (int i = 0; i < offsetArr.Length; i++)
			{
				UIWidget w = offsetArr[i].GetComponent<UIWidget>();
			
				if (w != null)
					w.Invalidate(true);
			}
		}
        // Cleared whether or not a tween is current, so the mask cannot stay up.
        click_mask.SetActive(false);
    }
	/// <summary>
	/// 右侧区域滑入
	/// </summary>
	/// <param name="_showOrHide"></param>
	private void ShowOrHideRightObject(bool _showOrHide)
	{
		// Slides the right column in from x 227 to x -203, or to x -273 in the main city; a false
		// argument does nothing.
		if (_showOrHide)
		{
			Vector3 from = new Vector3(227f, 200f, 0f);
			Vector3 to = new Vector3(-203f, 200f, 0f);
			string s = HKToolsUtil.GetCurrentSceneNameByRuntime();
			if (CommonTools.IsInMainCity())
			{
				from = new Vector3(227f, 200f, 0f);
				to = new Vector3(-273f, 200f, 0f);

			}
			TweenPosition.Begin(m_rightOffset.gameObject, HKUIDefine.tweenDuration_CityMain, to).from = from;
		}
	}
	#endregion


	/// <summary>
	/// 界面初始化
	/// </summary>
	private void Awake()//注册组件
	{
		isTweening = false;
		_instance = this;
		click_mask.SetActive(false);
		UIEventListener.Get(m_playerIconButton).onClick += ClickPlayerIcon;
		UIEventListener.Get(pauseIcoBtn.gameObject).onClick += OnSceneNameClick;
		UIEventListener.Get(pauseIconBtn_City.gameObject).onClick += ShowGameSetting;
		UIEventListener.Get(btnVIP.gameObject).onClick += OnBtnVIPClick;

	

		// The top VIP unit is hidden when HKGameParam.isIosTiShen is set.
		VipLv.gameObject.SetActive(!HKGameParam.isIosTiShen);//IOS屏蔽V等级颜色问题

		head_read.gameObject.SetActive(false);

		UIEventListener.Get(spriteExpClick1.gameObject).onClick += this.OnClickExp;

		
		// The list is cleared first so the four resource types appear once each, in this order,
		// before Refresh builds the module.
		treaSureManagerWin.treasureDefineList.Clear();
		treaSureManagerWin.treasureDefineList.Add(HKTreaSureDefine.TreaSureType.SP);
		treaSureManagerWin.treasureDefineList.Add(HKTreaSureDefine.TreaSureType.Gold);
		treaSureManagerWin.treasureDefineList.Add(HKTreaSureDefine.TreaSureType.fenzuan);
		treaSureManagerWin.treasureDefineList.Add(HKTreaSureDefine.TreaSureType.Diamond);
		treaSureManagerWin.Refresh ();
	}

	protected override void RegisterEvent()
	{
		base.RegisterEvent();
		OnEvent(HKDispatcherEventDefine.Globle_MenuWindow_Refresh_Btn_State_Event, (obj) =>
		{
			VipModelIsOpen();
		});

		OnEvent(HKDispatcherEventDefine.CurrExpChange, (obj) =>
		{
			PropertyUpdateExp();
		});
		OnEvent(HKDispatcherEventDefine.LevelChange, (obj) =>
		{
			OnLevelChange();
		});
		OnEvent(HKDispatcherEventDefine.VIPLevelChange, (obj) =>
		{
			OnVIPLevelChange();
		});
		OnEvent(HKDispatcherEventDefine.CurrHPOrMaxHPChange, (obj) => 
		{
			ChangeHpByFuBen();
		});

		OnEvent(HKDispatcherEventDefine.Sprite_Hp_Change_Event, (obj) => 
		{
			int objId = (int)obj;
			// The event carries a sprite id; only changes to the player's own hero redraw the bar.
			if(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.id == objId)
			{
				ChangeHpByFuBen();
			}
		});
	}


	/// <summary>
	/// 刷新角色Lv和名称
	/// </summary>
	public void RefershName()
	{
		heroData = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data;
		roleName_City.text = heroData.m_name_i18n;

		// Places the VIP unit 20 units past the name's right edge: a name at x 10 with width 80
		// puts it at x 110. The instance layout uses the same rule.
		float tx = roleName_City.transform.localPosition.x + roleName_City.width + 20f;
		VipLv.transform.localPosition = new Vector3(tx, VipLv.transform.localPosition.y, 0f);
		roleName_Fuben.text = heroData.m_name_i18n;
		float tx_f = roleName_Fuben.transform.localPosition.x + roleName_Fuben.width + 20f;
		VipLv_fuben.transform.localPosition = new Vector3(tx_f, VipLv_fuben.transform.localPosition.y, 0f);
	}

	public override void OnOpen()
	{
		base.OnOpen();

		// Must run first, because it sets heroData, which the icon lookups and the update calls
		// below read.
		RefershName();
		string headIcoName = HKIconDefine.getRectHeadIconByOcc(heroData.occupation);
		HKIconManager.SetImage(headIco_City, HKAtlasDefine.COMMON_ICON, headIcoName);
		string headIcoName2 = HKIconDefine.getHeadIconByOcc(heroData.occupation);
		HKIconManager.SetImage(headIco_Fuben, HKAtlasDefine.COMMON_ICON_N, headIcoName2);
		OnLevelChange();
		PropertyUpdateExp();
		ChangeHpByFuBen();
		OnVIPLevelChange();
		VipModelIsOpen();

		StartCoroutine(Show(true));
		this.ShowOrHideRightObject(true);

		HKSimpleChatWindow tempSimpleChatWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().
			Attach<HKSimpleChatWindow>(HKUIDefine.WindowType.SimpleChatWindow, this, null, Vector3.zero);
		tempSimpleChatWindow.ShowVoice(false);

		Scene currentScene = SceneManager.GetActiveScene();
		// Picks the layout after the widgets are filled; this also resets lastHp so the next HP
		// change redraws the bar.
		ChangeStyle(currentScene.name);

		SetPowerLabel();
		SetTime();
	}
	private void SetTime()
    {
		ShowCountDownTime(HKSingletonInst<HKHolyManager>.GetInstance().GetCountDown());
	}
	/// <summary>
	/// Starts a chain of one-second timers, each cancelling the previous handle before arming a new
	/// one. Each tick adds 1000 to the time, which is therefore in milliseconds, and writes it as
	/// UTC "HH:mm". The label is only written while it is visible, but the chain keeps running
	/// until CloseAutoTimer.
	/// </summary>
	public void ShowCountDownTime(long time)
    {
		CloseAutoTimer();
		autoCloseHandle = new vp_Timer.Handle();
		vp_Timer.In(1, () =>
		{

			time += 1000;
			if (labelCurrTime.gameObject.activeInHierarchy)
				labelCurrTime.text = CommonTools.GetUTCDateTimeByJavaTime(time).ToString("HH:mm");
			ShowCountDownTime(time);
		}, autoCloseHandle);
	}

	private void CloseAutoTimer()
	{
		// The null check covers a second call after the handle was already dropped.
		if (autoCloseHandle != null)
		{
			autoCloseHandle.Cancel();
			autoCloseHandle = null;
		}
	}
	/// <summary>
	/// vip开放模块初始化
	/// </summary>
	public void VipModelIsOpen()
	{
		if (HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.VIP))
		{
			btnVIP.SetActive(true);
		}
		else
		{
			btnVIP.SetActive(false);
		}
	}

	public override void OnClose()
	{
		// The buff tip window opened in ChangeStyle is closed with the HUD, and the timer chain is
		// stopped before base teardown.
		HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.PlayerBuffTipWindow, true);
		CloseAutoTimer();
		base.OnClose();
		HKSingletonMonoBehaviour<HKEventController>.GetInstance().RemoveGlobleEventListener(this, HKDispatcherEventDefine.CurrExpChange);
		HKSingletonMonoBehaviour<HKEventController>.GetInstance().RemoveGlobleEventListener(this, HKDispatcherEventDefine.LevelChange);
		HKSingletonMonoBehaviour<HKEventController>.GetInstance().RemoveGlobleEventListener(this, HKDispatcherEventDefine.VIPLevelChange);
		HKSingletonMonoBehaviour<HKEventController>.GetInstance().RemoveGlobleEventListener(this, HKDispatcherEventDefine.CurrHPOrMaxHPChange);
		HKSingletonMonoBehaviour<HKEventController>.GetInstance().RemoveGlobleEventListener(this, HKDispatcherEventDefine.Sprite_Hp_Change_Event);
	}

	private void OnClickExp(GameObject go)
	{
		if (!HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.ShowExpWindow))
		{
			HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.ShowExpWindow, false);
		}
	}

	/// <summary>
	/// 按钮点击
	/// </summary>
	private void OnBtnClick()
	{
		UIButton curBtn = UIButton.current;

	}

	/// <summary>
	/// 注册
	/// </summary>
	void Start()
	{
		// Registers under the full type name, the same key GetInstanceName returns.
		HKSingletonMonoBehaviour<HKGuideManager>.GetInstance().Register(this, this.gameObject, this.GetType().FullName);
	}
	/// <summary>
	/// 显示主界面的不同变化，或者显示/隐藏按键
	/// </summary>
	/// <param name="_sceneName"></param>
	public void ChangeStyle(string _sceneName)
	{
		tempInstanceConfig = null;
		loadedLevelName = _sceneName;
		// Only the exact scene name "HKScene_MainCity" counts as the city; any other scene gets
		// the instance layout.
		isCity = loadedLevelName == "HKScene_MainCity";
		for (int i = 0; i < cityGoArr.Length; i++)
		{
			cityGoArr[i].gameObject.SetActive(isCity);
		}
		for (int i = 0; i < fubenGoArr.Length; i++)
		{
			fubenGoArr[i].gameObject.SetActive(!isCity);
		}
		// The low-HP overlay is forced off in the city, since ChangeHpByFuBen only updates it
		// outside the city.
		if(isCity) anemiaLayerSp.gameObject.SetActive(false);
		heroData = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data;

		// Forces the next HP update to redraw after a scene change even if the ratio is unchanged.
		lastHp = - 1;

		// Restores the widgets an earlier Experience scene may have hidden, before this scene
		// decides again.
		if (!topRightOffset.gameObject.activeInHierarchy) topRightOffset.gameObject.SetActive(true);
		if (!VipLv_fuben.gameObject.activeInHierarchy) VipLv_fuben.gameObject.SetActive(true);
		if (isCity)
		{
		}
		else
		{
			// Outside the city the buff tip window is opened and bound to the hero's buff
			// container.
			HKBuffTipWindow tempBan = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKBuffTipWindow>(HKUIDefine.WindowType.PlayerBuffTipWindow, false);
			tempBan.SetPlayer(buffContainer, (HKSpriteL)HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero);
			vipRedPoint.gameObject.SetActive(false);

			// PvP scenes stop here, so the pause button and Experience rules below are not applied
			// there.
			if (App.Make<MainScene>().GetComponent<AppSceneCheckComponent>().IsInPvpScene(loadedLevelName))
			{
				return;
			}

			//特殊副本 返回主城按键屏蔽
			bool isSpecialLevel = CommonTools.IsInHuntKill() || CommonTools.IsInSceneRuins() || CommonTools.IsInSceneRuinsGuide() || CommonTools.IsInRift() 
				|| CommonTools.IsInRiftInfernal() || CommonTools.IsInRiftNoble() || CommonTools.IsInTeamTower() || CommonTools.IsInKuafuzhanScene();
			// The pause button is hidden in the special levels listed above and shown in every
			// other non-PvP instance.
			pauseIcoBtn.gameObject.SetActive(!isSpecialLevel);

			//隐藏VIP按钮逻辑
			if (loadedLevelName == "HKScene_Experience")
			{
				topRightOffset.gameObject.SetActive(false);
				VipLv_fuben.gameObject.SetActive(false);
			}
		}
	}


	#region 按钮点击


	public void ShowTipPlayerIcon(bool _isShow)
	{
		head_read.gameObject.SetActive(_isShow);
	}
	private void ClickPlayerIcon(GameObject _gameObject)
	{
		// The second argument true is passed to the module-open check; a closed module returns
		// without broadcasting.
		if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.cityHeadIco, true))
		{//修改头像按鈕未開放
			return;
		}
		// Broadcasts event id 1019 with the module type; the scene-name click below sends the same
		// id with a different type.
		HKEventSystem.getInstance().broadcastEvent(1019, HKModuleDefine.moduleType.cityHeadIco);
	}

	/// <summary>
	/// 点击场景名称显示入口列表
	/// </summary>
	/// <param name="go"></param>
	private void OnSceneNameClick(GameObject go)
	{
		HKEventSystem.getInstance().broadcastEvent(1019, HKModuleDefine.moduleType.sceneName);
	}

	/// <summary>
	/// 设置菜单入口
	/// </summary>
	/// <param name="_buttonObject"></param>
	private void ShowGameSetting(GameObject _buttonObject)
	{
		HKUIManager.GetInstance().OpenWindow(HKUIDefine.WindowType.GameSettingWindow, false);
	}

	#endregion
	#region 经验值/战斗力/等级/生命 属性操作
	/// <summary>
	/// 经验更新处理
	/// </summary>
	public void PropertyUpdateExp()
	{
		// This returns early only when no hero data is available yet.
		if (heroData == null)
		{
			return;
		}
		// Example: 250 of 1000 fills the bar to 0.25, and the label reads the coloured markup
		// around "250 / 1000". A next_level_exp of 0 gives float infinity or NaN rather than an
		// exception.
		float tempExpLevelPercent = (float)heroData.curr_exp / (float)heroData.next_level_exp;

		exp_Bottom_City.setValue(tempExpLevelPercent);
		// The shared builder is reset instead of reallocated on every update.
		sb.Length = 0;
		sb.Append("[c7e8ef]");
		sb.Append(heroData.curr_exp);
		sb.Append("[2fdcd6] / [-]");
		sb.Append(heroData.next_level_exp);
		Exp_Label.text = sb.ToString();
	}
	public void SetPowerLabel(bool _isFx = false)
	{
		// Needs heroData, so callers must run after RefershName.
		power_City.text = heroData.power.ToString();
		HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(fx_Power, _isFx, false);
		if (_isFx)
		{
			//控制播放时间
			HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().DelayExecute(1f, delegate
			{
				HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(fx_Power, false, false);
			});
		}
	}
	private void OnLevelChange()
	{
		// Checks the live hero but prints the cached heroData level into the city or instance
		// label, whichever layout is current.
		if (null != HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero && HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data != null)
		{
			if (CommonTools.IsInMainCity())
			{
				Lv_City.text = heroData.level.ToString();
			}
			else
			{
				Lv_FuBen.text = heroData.level.ToString();
			}
		}
	}
	private void OnVIPLevelChange()
	{
		if (null != HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero && HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data != null)
		{
			if (CommonTools.IsInMainCity())
			{
				// A VIP level of 0 shows an empty value; the red point is only updated in the
				// city, and ChangeStyle hides it outside.
				VipLv.SetValue(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.VipLevel == 0 ? string.Empty : HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.VipLevel.ToString());
				ShowVipRedPoint(HKSingletonMonoBehaviour<HKUIVIPManager>.GetInstance().VipMainUIShowRedPoint());
			}
			else
			{
				VipLv_fuben.SetValue(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.VipLevel == 0 ? string.Empty : HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.VipLevel.ToString());
			}
		}
	}


	public void ChangeHpByFuBen()
	{
		if (CommonTools.IsInMainCity() == false)
		{
			if (null != HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero && HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data != null)
			{
				float minNum = 0;
				float maxNum = 1;
				float newMin = 0;
				float newMax = 0;
				float percentHP = 0;
				// Ratio of current to maximum HP: 300 of 1000 gives 0.3.
				percentHP = (float)heroData.HP / (float)heroData.hp_max;
				if (percentHP != lastHp)//理论来说不应该频发调用
				{
					// With newMin 0 and maxNum 1 this is the ratio itself, so 0.3 stays 0.3.
					newMax = newMin + (maxNum - newMin) * (percentHP);
					// On a drop the main bar jumps at once and the button bar uses the
					// three-argument setValue call. On a rise, including the first draw after
					// lastHp was set to -1, the two bars swap roles.
					if (percentHP < lastHp)
					{
						Hp_Fuben.setValue(newMax);
						Hp_FubenBtn.setValue(newMax, 0.1f, 1f);

					}
					else
					{
						Hp_Fuben.setValue(newMax, 0.1f, 1f);
						Hp_FubenBtn.setValue(newMax);
					}
					lastHp = percentHP;
					// Above 10% the overlay is hidden; at 10% or less, for example 100 of 1000, it
					// is shown and pulses.
					if (percentHP > 0.1f)
					{
						anemiaLayerSp.gameObject.SetActive(false);
					}
					else
					{
						anemiaLayerSp.gameObject.SetActive(true);
						anemiaLayerSp.ShowPingPongEffect();
					}
				}
			}
		}

	}
	/// <summary>
	/// 隐藏贫血特效
	/// </summary>
	public void HideAnemial()
	{
		anemiaLayerSp.gameObject.SetActive(false);
	}
	#endregion
	#region VIP

	/// <summary>
	/// 点击VIP按钮显示充值界面
	/// </summary>
	/// <param name="go"></param>
	private void OnBtnVIPClick(GameObject go)
	{

		// The recharge window only opens from the main city; in instances the click does nothing.
		if (CommonTools.IsInMainCity())
		{
			HKUIManager.GetInstance().OpenWindow(HKUIDefine.WindowType.VipRechargeWindow, false);
		}

	}

	public void ShowVipRedPoint(bool _isShow)
	{
		vipRedPoint.gameObject.SetActive(_isShow);
	}
	#endregion

	public override void OnDestroy()
	{
		base.OnDestroy();
	}
	/// <summary>
	/// 引导进度回调
	/// </summary>
	/// <param name="_baseData"></param>
	public void GuideProgress(HKGuideBaseData _baseData)
	{
		if (null != _baseData)
		{
			// Only the first guide step is handled, and it only writes a debug log.
			if (_baseData.sequence == 1)
			{
				HKDebug.LogOrange("引导第一步。。。。", "HKDEBUG");
			}
		}
	}
	/// <summary>
	/// 引导结束回调
	/// </summary>
	public void GuideClear()
	{
		HKDebug.Log("引导完毕，处理后续事件", "g", "HKDEBUG");

	}

	public string GetInstanceName()
	{
		// Returns the same key Start passes to the guide manager.
		return this.GetType().FullName;
	}
}
