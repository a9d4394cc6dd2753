/*
 * Runs a two-tab settings window whose tabs switch one shared HKUIGameSetting_Quality component on
 * m_qualitySetting between its two layers. Awake registers huamianBtn and yinpinBtn as tabs and
 * wires the button callbacks. The base class then routes tab clicks to OnTabButtonClick, which
 * retitles the window and picks the layer to show and refresh. OnOpen selects the first tab.
 * OnClose hides both layers and may reopen another window depending on battle type and scene.
 */
using UnityEngine;
using GameCoreLib;
using UnityEngine.SceneManagement;

[HKUITypeDefineAttribute(WindowType = HKUIDefine.WindowType.GameSettingWindow, LayerType = WindowLayerType.PrimaryWindow)]
public class HKUIGameSettingWindow : HKUIWindowBase
{
	public GameObject m_qualitySetting;

	public UIButton m_closeButton;

	public UIButton btnChangeAccount;

	public HKUIMenuItem huamianBtn;

	public HKUIMenuItem yinpinBtn;

	public HKUIMenuItem btnContactGM;

	public HKUIMenuItem btnBindAccount;

	public GameObject noChangeObj;

	void Awake()
	{
		//手动添加点击回调函数，方便可以在
		this.AddTabButton(huamianBtn);
		this.AddTabButton(yinpinBtn);

		EventDelegate.Add(m_closeButton.onClick, CloseLayer);
		EventDelegate.Add(btnChangeAccount.onClick, ChangeAccount);

		huamianBtn.ChangeName(HKI18NDefine.Translate_92);
		yinpinBtn.ChangeName(HKI18NDefine.Translate_93);
        // btnContactGM and btnBindAccount are visible only on the iPhone player, though their
        // click handlers below are attached on every platform.
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            btnContactGM.gameObject.SetActive(true);
            btnBindAccount.gameObject.SetActive(true);
        }
        else
        {
            btnContactGM.gameObject.SetActive(false);
            btnBindAccount.gameObject.SetActive(false);
        }
		btnContactGM.m_click += this.OnBtnClick;
		btnBindAccount.m_click += this.OnBtnClick;
		btnContactGM.ChangeName(HKI18NDefine.Translate_202);
		btnBindAccount.ChangeName(HKI18NDefine.Translate_203);
	}

	void OnBtnClick(HKUIMenuItem _menuClickItem)
	{
        if (_menuClickItem == btnContactGM)
        {
            Debug.LogError("Contact GM");

        }else if (_menuClickItem == btnBindAccount)
        {
            Debug.LogError("Bind Account");
        }
    }

	//重写父类的点击函数，当子类存在时，会优先调用子类
	public override void OnTabButtonClick(HKUIMenuItem _menuClickItem)
	{
		// Base tab handling runs first, then SetLayer applies this window's own content for the
		// chosen tab.
		base.OnTabButtonClick(_menuClickItem);
		this.SetLayer(_menuClickItem);
	}

	private void SetLayer(HKUIMenuItem _menuItem)
	{
		// The title comes from the clicked item's label, so it follows the text set by ChangeName
		// in Awake.
		SetTitle(_menuItem.labelName.text);

		HKUIGameSetting_Quality _hkGamsSettingQuality = m_qualitySetting.GetComponent<HKUIGameSetting_Quality>();

		// An item that is neither tab still retitles the window but leaves the quality component's
		// layers untouched.
		if (_menuItem == huamianBtn)
		{
			_hkGamsSettingQuality.ShowLayer(true, false);
			_hkGamsSettingQuality.RefreshPictureSetting();
		
		}
		else if (_menuItem == yinpinBtn)
		{
            _hkGamsSettingQuality.ShowLayer(false, true);
			_hkGamsSettingQuality.RefreshAudioSetting();
        }
		
	}

	//OnOpen重载的时候，会默认切换到第一个窗口
	public override void OnOpen()
	{
		base.OnOpen();
		// Every open resets the window to the tab at index 0.
		this.SelectTabByIndex(0);
		// noChangeObj is shown only when IsInCannotChangeSetScene returns true for the current
		// runtime scene name.
		noChangeObj.SetActive(CommonTools.IsInCannotChangeSetScene(HKToolsUtil.GetCurrentSceneNameByRuntime()));
	}
	public override void OnClose()
	{
		HKUIGameSetting_Quality _hkGamsSettingQuality = m_qualitySetting.GetComponent<HKUIGameSetting_Quality>();
		// ShowLayer is called with both flags false, a combination SetLayer never uses, before the
		// base close runs.
		_hkGamsSettingQuality.ShowLayer(false, false);

		base.OnClose();

		// Outside GVG_Battle, closing in any active scene other than HKScene_MainCity reopens
		// SouWeiShengWuWin; in that scene or during GVG_Battle nothing else opens.
		if (HKSingletonMonoBehaviour<HKGuanQiaPlay>.GetInstance().AtkInstanceType != E_AtkInstanceType.GVG_Battle)
        {
            Scene _currentScene = SceneManager.GetActiveScene();
            if (_currentScene.name != "HKScene_MainCity")
            { // 是 寻访 跳转回来的关闭系统设置
                                                                                                        // 打开战斗中的UI按钮
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.SouWeiShengWuWin, false);
            }
        }
    }


	public override void OnDestroy()
	{
		base.OnDestroy();
	}

	private void CloseLayer()
	{
		HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.GameSettingWindow, true);
	}

    private void ChangeAccount()
    {
		// Only a true first callback argument triggers ReloginWindow(true); the second argument is
		// ignored.
		HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openCommonDialogWindow((r, j) =>
		{
			if (r)
				HKApplicationEvent.ReloginWindow(true);
		}, "Confirm to switch account\tand relogin?", null, "Cancel", "Confirm", NGUIText.Alignment.Center, false, true, true);
	}
}
