/*
 * Drives an NGUI settings panel for picture quality, audio and leaving or resuming a battle, and
 * writes the choices into HKCommondSetting and the GameSetting service. Start wires every toggle,
 * slider and button to a handler. RefreshPictureSetting and RefreshAudioSetting copy stored
 * settings back into the widgets, and isOpenRefresh tells the per-option handlers to ignore the
 * changes this causes. In quick mode, one of three presets fixes every effect option and pushes
 * them all at once; in advanced mode, each toggle writes its own setting and the preset controls
 * are greyed. OnEnable pauses play outside the main city, and OnDisable resumes it and, according
 * to m_state, continues the fight or sends the player back to the city.
 */
using UnityEngine;
using GameCoreLib;
using CatLib;


/// <summary>
/// 游戏质量设置
/// </summary>
public class HKUIGameSetting_Quality : MonoBehaviour {

    /// <summary>
    /// Set by ReturnCity and SetContinueFightEvent just before the window closes, reset to None in
    /// OnEnable, and read by OnDisable to choose between doing nothing extra, resuming the battle
    /// and returning to the city.
    /// </summary>
    public enum MyState
    {
        None,
        ToCity,
        Resume,
    }

    /// <summary>
    /// Panels switched on and off by ShowLayer; both may be shown at once.
    /// </summary>
    public GameObject m_pictureSettingLayer;
    public GameObject m_audioSettingLayer;

    /// <summary>
    /// Mode toggle: when on, the three picture toggles choose a preset and SetSomeObjectToGray
    /// greys the individual options. It and m_advancedSetting are the only toggles whose colliders
    /// SetObjectColor never disables.
    /// </summary>
    public UIToggle m_quickSetting;
    public UIToggle m_pictureDefault;      // 默认
    public UIToggle m_pictureBetter;       // 较好
    public UIToggle m_pictureBest;         // 最好

    public UIToggle m_advancedSetting;     // 高级设置
    public UIToggle m_shadowEffect;        // 角色阴影
    public UIToggle m_mapEffect;           // 地图特效
    public UIToggle m_equipEffect;         // 装备特效
    public UIToggle m_zuoqiEffect;         // 坐骑、翅膀特效
    public UIToggle m_titleEffect;         // 称号特效
    public UIToggle m_skillEffect;         // 技能特效
    public UIToggle m_hurtNumEffect;       // 伤害数量
    public UIToggle m_otherPlayer;         // 显示其他角色
    public UIToggle m_fpsHeight;           // 高帧率
    public UIToggle m_fpsLow;              // 低帧率
    public UILabel labelCamerFieldOfView;          // 镜头视野大小
    public UIToggle camerFieldOfViewNearly;   // 镜头视野大小近
    public UIToggle camerFieldOfViewPerimeter; // 镜头视野大小中等
    public UIToggle camerFieldOfViewFar; // 镜头视野大小大
    /// <summary>
    /// Slider value 0..1 maps to a shown player count of 1..10 through value * m_addPlayerMax + 1.
    /// </summary>
    public UISlider m_playerCount;         // 显示人数
    public UILabel Label_tipFps;
    public UILabel Label_tipCountTitle;
    public UILabel Label_PlayerCount;
    public UISlider m_audioMusic;          // 音乐
    public UISlider m_audioEffect;        // 音效
    public UILabel Label_AudioTip;
    public UILabel Label_MusicTip;
    public UILabel Label_AudioValue;
    public UILabel Label_MusicValue;

    /// <summary>
    /// Recoloured together with the player-count slider by SetSomeObjectToGray.
    /// </summary>
    public UILabel Label_fpsTip;

    public UIButton m_changeAccountButton;  // 切换账号
    public UIButton m_gobackMainCityButton;  // 回到城市
    public UIButton m_contiueFightButton;  // 继续战斗

    /// <summary>
    /// With m_startPlayerCount = 1 these define the slider range: value 0 means 1 player and value
    /// 1 means 1 + 9 = 10. Start derives the slider's step count from this value.
    /// </summary>
    private readonly int m_addPlayerMax = 9; // 2-10个
    private int m_startPlayerCount = 1;   // 1个


    private MyState m_state = MyState.None;

    /// <summary>
    /// True only while RefreshPictureSetting runs; the per-option handlers return early while it is
    /// set, so copying stored values into the toggles does not write each one back to GameSetting.
    /// </summary>
    private bool isOpenRefresh;

    // Use this for initialization
    void Start () {

        // 快速设置质量
        EventDelegate.Add(m_quickSetting.onChange, SetQuickEvent);
        // The same handler is registered on all three preset toggles; it reads which of them is on
        // rather than which one fired, so it needs no knowledge of the sender.
        EventDelegate.Add(m_pictureDefault.onChange, SetQuickItemEvent);
        EventDelegate.Add(m_pictureBetter.onChange, SetQuickItemEvent);
        EventDelegate.Add(m_pictureBest.onChange, SetQuickItemEvent);

        // 高级设置
        EventDelegate.Add(m_advancedSetting.onChange, SetAdvancedEvent);
        EventDelegate.Add(m_shadowEffect.onChange, SetPlayerShadowEvent);
        EventDelegate.Add(m_mapEffect.onChange, SetMapEffectEvent);
        EventDelegate.Add(m_fpsHeight.onChange, SetFpsEvent);
        EventDelegate.Add(m_fpsLow.onChange, SetFpsEvent);
        EventDelegate.Add(camerFieldOfViewNearly.onChange, SetCamerFieldOfViewEvent);
        EventDelegate.Add(camerFieldOfViewPerimeter.onChange, SetCamerFieldOfViewEvent);
        EventDelegate.Add(camerFieldOfViewFar.onChange, SetCamerFieldOfViewEvent);
        EventDelegate.Add(m_equipEffect.onChange, SetPlayerEquipEffectEvent);
        EventDelegate.Add(m_zuoqiEffect.onChange, SetMountEffectEvent);
        EventDelegate.Add(m_titleEffect.onChange, SetTitleEvent);
        EventDelegate.Add(m_skillEffect.onChange, SetPlayerSkillEffectEvent);
        EventDelegate.Add(m_hurtNumEffect.onChange, SetPlayerHurtNumEvent);
        EventDelegate.Add(m_otherPlayer.onChange, SetPlayerShowEvent);
        EventDelegate.Add(m_playerCount.onChange, SetShowPlayerMaxCountEvent);

        // 音频设置
        EventDelegate.Add(m_audioMusic.onChange, SetMuicValueEvent);
        // The audio sliders' onChange only updates the percentage labels while dragging; the
        // volume itself is committed to GameSetting once, by the onDragFinished handlers below.
        EventDelegate.Add(m_audioEffect.onChange, SetGameSFXEvent);
        m_audioEffect.onDragFinished += SetAudioValueEvent;
        m_audioMusic.onDragFinished += SetMusicValueEvent;

        // 游戏功能
        EventDelegate.Add(m_changeAccountButton.onClick, SetChangeAccountEvent);
        EventDelegate.Add(m_gobackMainCityButton.onClick, SetReturnMainCityEvent);
        EventDelegate.Add(m_contiueFightButton.onClick, SetContinueFightEvent);

        // Same split for the player count: onChange (SetShowPlayerMaxCountEvent) only relabels,
        // and onDragFinished applies the limit.
        m_playerCount.onDragFinished += SetPlayerMaxCountEvent;
        // 100 / (9 + 1) = 10 steps, so the slider snaps to multiples of 1/9 and each stop maps to
        // a count from 1 to 10.
        m_playerCount.numberOfSteps = 100 / (m_addPlayerMax + 1);
        // NGUI snaps the value only when the step count is above one, so 1 keeps the volume
        // sliders continuous.
        m_audioMusic.numberOfSteps = 1;
        m_audioEffect.numberOfSteps = 1;

        // 初始化名称
        InitWithLabel();
    }

    // 初始化名称
    private void InitWithLabel()
    {
        // Each toggle's caption is its first child UILabel; the texts come from HKI18NDefine.
        m_quickSetting.transform.GetComponentInChildren<UILabel>().text = HKI18NDefine.Translate_94;   // 快速设置
        m_pictureDefault.transform.GetComponentInChildren<UILabel>().text = HKI18NDefine.Translate_95; // 默认
        m_pictureBetter.transform.GetComponentInChildren<UILabel>().text = HKI18NDefine.Translate_96;  // 较好
        m_pictureBest.transform.GetComponentInChildren<UILabel>().text = HKI18NDefine.Translate_97;    // 最好
     
        m_advancedSetting.transform.GetComponentInChildren<UILabel>().text = HKI18NDefine.Translate_98;  // 高级设置
        m_shadowEffect.transform.GetComponentInChildren<UILabel>().text = HKI18NDefine.Translate_99;   // 角色阴影
        m_mapEffect.transform.GetComponentInChildren<UILabel>().text = HKI18NDefine.Translate_101;      // 地图特效
        m_equipEffect.transform.GetComponentInChildren<UILabel>().text = HKI18NDefine.Translate_159;  // 装备特效
        m_zuoqiEffect.transform.GetComponentInChildren<UILabel>().text = HKI18NDefine.Translate_160;  // 坐骑、翅膀特效
        m_titleEffect.transform.GetComponentInChildren<UILabel>().text = HKI18NDefine.Translate_161;  // 称号特效
        m_skillEffect.transform.GetComponentInChildren<UILabel>().text = HKI18NDefine.Translate_162;   // 技能特效
        m_hurtNumEffect.transform.GetComponentInChildren<UILabel>().text = HKI18NDefine.Translate_163;   // 伤害数字
        m_otherPlayer.transform.GetComponentInChildren<UILabel>().text = HKI18NDefine.Translate_164;   // 显示其他角色  
        m_fpsHeight.transform.GetComponentInChildren<UILabel>().text = HKI18NDefine.Translate_102;     // 高帧率
        m_fpsLow.transform.GetComponentInChildren<UILabel>().text = HKI18NDefine.Translate_103;            // 低帧率
        camerFieldOfViewNearly.transform.GetComponentInChildren<UILabel>().text = HKI18NDefine.Translate_198;   // 近
        camerFieldOfViewPerimeter.transform.GetComponentInChildren<UILabel>().text = HKI18NDefine.Translate_199;// 中
        camerFieldOfViewFar.transform.GetComponentInChildren<UILabel>().text = HKI18NDefine.Translate_200;  //远
        labelCamerFieldOfView.text = HKI18NDefine.Translate_201;        // 镜头视野大小
        Label_PlayerCount.text = HKI18NDefine.Translate_104;          // 最大显示人数

        Label_AudioTip.text = HKI18NDefine.Translate_106;          // 音效  
        Label_MusicTip.text = HKI18NDefine.Translate_105;           // 音乐    

    }

    // 刷新图像设置
    public void RefreshPictureSetting()
    {
        // Set before touching any widget so the per-option handlers ignore the value changes
        // below. The preset, mode and label-only slider handlers do not check it, and
        // QuickSetQuality below pushes the whole preset in any case.
        isOpenRefresh = true;

        GameQualityLevel level = HKCommondSetting.GameQuality;
        // Only the matching preset toggle is switched on; any other GameQuality value leaves all
        // three as they are.
        switch(level)
        {
            case GameQualityLevel.Low:
                m_pictureDefault.value = true;
                break;
            case GameQualityLevel.Medium:
                m_pictureBetter.value = true;
                break;
            case GameQualityLevel.Hight:
                m_pictureBest.value = true;
                break;
        }

        // 1 means quick mode and any other value means advanced; SetQuickEvent writes 1 and
        // SetAdvancedEvent writes 2.
        int settingType = HKCommondSetting.SettingType;
        if(settingType == 1)
        {
            m_quickSetting.value = true;
            QuickSetQuality();
        }
        else
        {
            m_advancedSetting.value = true;
            // AdvancedSetting only fills the widgets from stored values and applies nothing.
            AdvancedSetting();
        }

        // 决定Object颜色
        SetSomeObjectToGray();

        isOpenRefresh = false;
    }

    // 快速设置(用各种等级质量指指对应的各种设置)
    private void QuickSetQuality()
    {
        // Each preset fixes every effect toggle, the FPS choice, the player count and Unity's
        // quality level, then QuickSettingQuality pushes all of them to GameSetting.
        GameQualityLevel level = HKCommondSetting.GameQuality;
        switch (level)
        {
            case GameQualityLevel.Low:
                m_otherPlayer.value = true;
                m_fpsLow.value = true;
                m_shadowEffect.value = false;
                m_mapEffect.value = false;
                m_equipEffect.value = false;
                m_zuoqiEffect.value = false;
                m_titleEffect.value = false;
                m_skillEffect.value = false;
                m_hurtNumEffect.value = false;
                // Slider position is (count - 1) / 9: Low gives (1 - 1) / 9 = 0, Medium (5 - 1) /
                // 9 ≈ 0.444 and High (10 - 1) / 9 = 1. The label is written directly because the
                // count is already known.
                m_playerCount.value = (1 - m_startPlayerCount) / (m_addPlayerMax * 1f);
                Label_PlayerCount.text = 1.ToString();
                // Unity quality level index 0, 1 or 2 follows the preset; what each index holds is
                // defined in the project's quality settings.
                QualitySettings.SetQualityLevel(0);
                break;
            case GameQualityLevel.Medium:
                m_titleEffect.value = true;
                m_equipEffect.value = true;
                m_otherPlayer.value = true;
                m_fpsLow.value = true; 
                m_shadowEffect.value = false;
                m_mapEffect.value = false;
                m_zuoqiEffect.value = false;
                m_skillEffect.value = false;
                m_hurtNumEffect.value = false;
                m_playerCount.value = (5 - m_startPlayerCount) / (m_addPlayerMax * 1f);
                Label_PlayerCount.text = 5.ToString();
                QualitySettings.SetQualityLevel(1);
                break;
            case GameQualityLevel.Hight:
                m_shadowEffect.value = true;
                m_mapEffect.value = true;
                m_fpsHeight.value = true;  
                m_equipEffect.value = true;
                m_zuoqiEffect.value = true;
                m_titleEffect.value = true;
                m_skillEffect.value = true;
                m_hurtNumEffect.value = true;
                m_otherPlayer.value = true;
                m_playerCount.value = (10 - m_startPlayerCount) / (m_addPlayerMax * 1f);
                Label_PlayerCount.text = 10.ToString();
                QualitySettings.SetQualityLevel(2);
                break;
        }
        // Must run after the toggles are set, because it reads their current values rather than
        // the preset.
        QuickSettingQuality();
    }

    // 高级设置
    private void AdvancedSetting()
    {

        // Reads stored values only; unlike QuickSetQuality, it pushes nothing to GameSetting or
        // QualitySettings.
        bool setting_ShowShadow = HKCommondSetting.GameSetting_ShowShadow;
        bool setting_MapFX = HKCommondSetting.GameSetting_MapFX;
        bool setting_PlayerEquipEffect = HKCommondSetting.GameSetting_PlayerEquipEffect;
        bool setting_PlayerMountEffect = HKCommondSetting.GameSetting_PlayerMountEffect;
        bool setting_PlayerSkillEffect = HKCommondSetting.GameSetting_PlayerSkillEffect;
        bool setting_PlayerTitle = HKCommondSetting.GameSetting_PlayerTitle;
        bool setting_PlayerHurtNum = HKCommondSetting.GameSetting_PlayerHurtNum;
        bool setting_PlayerShow = HKCommondSetting.GameSetting_PlayerShow;
        bool setting_HighFPS = HKCommondSetting.GameSetting_HighFPS;
        int maxShowRole = HKCommondSetting.GameSetting_MaxShowRole;
        int camerFieldOfViewType = HKCommondSetting.GameSetting_CamerFieldOfView; // 1 far 2 normal 3 nearly
        
        // 设置值
        m_equipEffect.value = setting_PlayerEquipEffect;
        m_zuoqiEffect.value = setting_PlayerMountEffect;
        m_titleEffect.value = setting_PlayerTitle;
        m_skillEffect.value = setting_PlayerSkillEffect;
        m_hurtNumEffect.value = setting_PlayerHurtNum;
        m_otherPlayer.value = setting_PlayerShow;
        m_shadowEffect.value = setting_ShowShadow;
        m_mapEffect.value = setting_MapFX;

        if (setting_HighFPS)
        {
            m_fpsHeight.value = true;
        }
        else
        {
            m_fpsLow.value = true;
        }

        // Stored types 3, 2 and 1 select near, medium and far; any other value leaves all three
        // off.
        camerFieldOfViewNearly.value = (camerFieldOfViewType == 3); // nearly
        camerFieldOfViewPerimeter.value = (camerFieldOfViewType == 2); // normal
        camerFieldOfViewFar.value = (camerFieldOfViewType == 1); //far

        // Inverse of value * 9 + 1: a stored 7 gives (7 - 1) / 9 ≈ 0.667.
        m_playerCount.value = (maxShowRole * 1f - m_startPlayerCount) / (m_addPlayerMax * 1f);
        Label_PlayerCount.text = maxShowRole.ToString();
    }

    // 设置toggle的颜色
    private void SetObjectColor(UIToggle _toggle, bool _gray)
    {
        // When _gray is true, the RGB of the label and each child sprite is set to 0.5 while alpha
        // is kept, and the collider is disabled so the toggle cannot be clicked.
        UILabel label = _toggle.GetComponentInChildren<UILabel>();
        UISprite[] sprites = _toggle.GetComponentsInChildren<UISprite>();
        var boxColider2D = _toggle.GetComponent<BoxCollider2D>();
        // The two mode toggles keep their colliders even when grey, so the user can always switch
        // between quick and advanced mode.
        if (_toggle != m_quickSetting && _toggle != m_advancedSetting)
        {
            boxColider2D.enabled = !_gray;
        }
        if (sprites != null && sprites.Length > 0)
        {
            for(int i = 0; i < sprites.Length; ++i)
            {
                var s = sprites[i];
                if (_gray)
                {
                    s.color = new Color(0.5f, 0.5f, 0.5f, s.color.a);
                }
                else
                {
                    s.color = new Color(1f, 1f, 1f, s.color.a);
                }
            }
        }
        if(label != null)
        {
            if(_gray)
                label.color = new Color(0.5f, 0.5f, 0.5f, label.color.a);
            else
                label.color = new Color(1f, 1f, 1f, label.color.a);
        }
    }

    // 设置一些Object的颜色
    private void SetSomeObjectToGray()
    {
        // Named for the advanced controls. In quick mode it is false, so the preset toggles stay
        // bright while every advanced option turns grey and unclickable; advanced mode is the
        // reverse, although the mode toggles stay clickable.
        bool enabled = !m_quickSetting.value;
        
        // toggles
        SetObjectColor(m_quickSetting, enabled);
        SetObjectColor(m_pictureDefault, enabled);
        SetObjectColor(m_pictureBetter, enabled);
        SetObjectColor(m_pictureBest, enabled);
        SetObjectColor(m_advancedSetting, !enabled);
        SetObjectColor(m_shadowEffect, !enabled);
        SetObjectColor(m_mapEffect, !enabled);
        SetObjectColor(m_equipEffect, !enabled);
        SetObjectColor(m_zuoqiEffect, !enabled);
        SetObjectColor(m_titleEffect, !enabled);
        SetObjectColor(m_skillEffect, !enabled);
        SetObjectColor(m_hurtNumEffect, !enabled);
        SetObjectColor(m_otherPlayer, !enabled);
        SetObjectColor(m_fpsHeight, !enabled);
        SetObjectColor(m_fpsLow, !enabled);

        // slider

        var boxCollider2D = m_playerCount.GetComponentInChildren<BoxCollider2D>();
        var sprites = m_playerCount.GetComponentsInChildren<UISprite>();
        Color color = Color.gray;
        if(enabled)
        {
           color = Color.white;
        }
            
        Label_fpsTip.color = color;
        Label_tipCountTitle.color = color;
        Label_PlayerCount.color = color;
        
        boxCollider2D.enabled = enabled;
        for (int i = 0; i < sprites.Length; ++i)
        {
            var s = sprites[i];
            s.color = color;
        }

        // The sprites under the child named "Thunb" get the same colour as the rest of the slider.
        var thunbs = m_playerCount.transform.FindChild("Thunb").GetComponentsInChildren<UISprite>();
        for (int i = 0; i < thunbs.Length; ++i)
        {
            thunbs[i].color = color;
        }
    }

    // 刷新音频设置
    public void RefreshAudioSetting()
    {
        // Volumes are stored as 0..1 and shown as truncated percents; for example, 0.756 gives 75.
        Label_MusicValue.text = ((int)(HKCommondSetting.GameSetting_BGMAudioVol * 100f)).ToString();
        Label_AudioValue.text = ((int)(HKCommondSetting.GameSetting_SFXVol * 100f)).ToString();
        // Setting the slider values may raise their onChange handlers, which write the same labels
        // again.
        m_audioMusic.value = HKCommondSetting.GameSetting_BGMAudioVol;
        m_audioEffect.value = HKCommondSetting.GameSetting_SFXVol;
    }

    // 快速设置质量事件
    private void SetQuickEvent()
    {
        Debug.Log("快速设置");
        // 决定Object颜色
        SetSomeObjectToGray();
        // The toggle raises onChange when switched off as well; only switching it on records quick
        // mode and re-applies the chosen preset.
        if (m_quickSetting.value)
        {
            HKCommondSetting.SettingType = 1; // 快捷
            SetQuickItemEvent();
        }
    }

    // 快速设置内部的质量选项事件
    private void SetQuickItemEvent()
    {
        // The first preset toggle found on wins; if none is on, GameQuality keeps its old value.
        if (m_pictureDefault.value)
        {
            HKCommondSetting.GameQuality = GameQualityLevel.Low;
        }
        else if (m_pictureBetter.value)
        {
            HKCommondSetting.GameQuality = GameQualityLevel.Medium;
        }
        else if (m_pictureBest.value)
        {
            HKCommondSetting.GameQuality = GameQualityLevel.Hight;
        }

        // In advanced mode the preset choice is only stored, not applied.
        if (m_quickSetting.value)
            QuickSetQuality();
    }

    // 高级设置事件
    private void SetAdvancedEvent()
    {
        // Unlike SetQuickEvent, turning advanced mode on applies nothing; the current toggles stay
        // in effect until each is changed.
        SetSomeObjectToGray();
        if(m_advancedSetting.value)
        {
            HKCommondSetting.SettingType = 2; // 高级
        }
    }

    // 角色阴影开关事件
    private void SetPlayerShadowEvent()
    {
        // Skipped while RefreshPictureSetting fills the widgets; otherwise a click applies the
        // setting at once, and the handlers below follow the same pattern.
        if (isOpenRefresh)
            return;
        
        bool isShow = m_shadowEffect.value;
        App.Make<GameCoreLib.GameSetting>().SwithShadowType(isShow);
    }

    // 地图特效开关事件
    private void SetMapEffectEvent()
    {
        if (isOpenRefresh)
            return;

        bool isShow = m_mapEffect.value;
        App.Make<GameCoreLib.GameSetting>().SwithMapFX(isShow);
    }

    // 显示其他角色的事件
    private void SetPlayerShowEvent()
    {
        if (isOpenRefresh)
            return;

        bool isShow = m_otherPlayer.value;
        App.Make<GameCoreLib.GameSetting>().SwithPlayerShow(isShow);

    }

    // 装备特效开关事件
    private void SetPlayerEquipEffectEvent()
    {
        if (isOpenRefresh)
            return;

        bool isShow = m_equipEffect.value;
        App.Make<GameCoreLib.GameSetting>().SwithPlayerEquipEffect(isShow);

    }

    // 坐骑、翅膀特效开关事件
    private void SetMountEffectEvent()
    {
        if (isOpenRefresh)
            return;

        bool isShow = m_zuoqiEffect.value;
        App.Make<GameCoreLib.GameSetting>().SwithPlayerMountEffect(isShow);

    }

    // 称号特效开关事件
    private void SetTitleEvent()
    {
        if (isOpenRefresh)
            return;

        bool isShow = m_titleEffect.value;
        App.Make<GameCoreLib.GameSetting>().SwithPlayerTitle(isShow);
    }

    // 技能特效开关事件
    private void SetPlayerSkillEffectEvent()
    {
        if (isOpenRefresh)
            return;

        bool isShow = m_skillEffect.value;
        App.Make<GameCoreLib.GameSetting>().SwithPlayerSkillEffect(isShow);
    }

    // 伤害数量开关事件
    private void SetPlayerHurtNumEvent()
    {
        if (isOpenRefresh)
            return;

        bool isShow = m_hurtNumEffect.value;
        App.Make<GameCoreLib.GameSetting>().SwithPlayerHurtNum(isShow);
    }

    // 切分fps
    private void SetFpsEvent()
    {
        if (isOpenRefresh)
            return;

        // Only the high toggle is read, so whichever toggle of the pair fires, the result is the
        // same.
        bool isHigh = m_fpsHeight.value;
        App.Make<GameCoreLib.GameSetting>().SwithHighFPS(isHigh);

    }

    private void SetCamerFieldOfViewEvent()
    {
        if (isOpenRefresh)
            return;
        // Defaults to 1 (far) when neither near nor medium is on, matching the 1/2/3 coding that
        // AdvancedSetting reads from GameSetting_CamerFieldOfView.
        int type = 1;
        if(camerFieldOfViewNearly.value)
        {
            type = 3;
        }
        else if(camerFieldOfViewPerimeter.value)
        {
            type = 2;
        }
        HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().ChangeCamerFieldOfView(type);
    }

    // 拖动滑竿改变人数上限
    private void SetShowPlayerMaxCountEvent()
    {
        // Maps 0..1 back to 1..10: value 0 gives (int)(0 * 9 + 1) = 1 and value 1 gives 10. Only
        // the label changes while dragging.
        int maxCount = (int)(m_playerCount.value * m_addPlayerMax + 1);
        Label_PlayerCount.text = maxCount.ToString();
    }

    private void SetPlayerMaxCountEvent()
    {
        int maxCount = (int)(m_playerCount.value * m_addPlayerMax + 1);
        // Also called by QuickSettingQuality, so presets apply the count through the same path.
        App.Make<GameCoreLib.GameSetting>().SetMaxRoleNumber(maxCount);
    }

    // 背景音乐变化
    private void SetMuicValueEvent()
    {
        Label_MusicValue.text = ((int)(m_audioMusic.value * 100f)).ToString();
    }

    // 游戏音效变化
    private void SetGameSFXEvent()
    {
        Label_AudioValue.text = ((int)(m_audioEffect.value * 100f)).ToString();
    }

    // 音乐设置事件
    private void SetMusicValueEvent()
    {
        // Runs when a drag ends and commits the 0..1 value.
        App.Make<GameCoreLib.GameSetting>().SetBGMVol(m_audioMusic.value);
    }

    // 设置音效设置事件
    private void SetAudioValueEvent()
    {
        App.Make<GameCoreLib.GameSetting>().SetSFXVol(m_audioEffect.value);
    }

    // 快速设置画质中具体的设置
    void QuickSettingQuality()
    {
        // 角色阴影
        App.Make<GameCoreLib.GameSetting>().SwithShadowType(m_shadowEffect.value);
        // 地图特效
        App.Make<GameCoreLib.GameSetting>().SwithMapFX(m_mapEffect.value);
        // 装备特效
        App.Make<GameCoreLib.GameSetting>().SwithPlayerEquipEffect(m_equipEffect.value);
        // 坐骑、翅膀特效
        App.Make<GameCoreLib.GameSetting>().SwithPlayerMountEffect(m_zuoqiEffect.value);
        // 称号特效
        App.Make<GameCoreLib.GameSetting>().SwithPlayerTitle(m_titleEffect.value);
        // 技能特效
        App.Make<GameCoreLib.GameSetting>().SwithPlayerSkillEffect(m_skillEffect.value);
        // 伤害数字
        App.Make<GameCoreLib.GameSetting>().SwithPlayerHurtNum(m_hurtNumEffect.value);
        // 显示其他人
        App.Make<GameCoreLib.GameSetting>().SwithPlayerShow(m_otherPlayer.value);
        // fps
        App.Make<GameCoreLib.GameSetting>().SwithHighFPS(m_fpsHeight.value);
        // PlayerCount
        SetPlayerMaxCountEvent();
    }

    // 执行切换账号功能
    private void SetChangeAccountEvent()
    {
    }

    // 执行回城功能
    public void SetReturnMainCityEvent() 
    {
        // In these scenes and the activity types checked through CommonTools, the player returns
        // without confirmation; elsewhere a dialog asks first.
        string sceneName = HKToolsUtil.GetCurrentSceneNameByRuntime();
        if (
            sceneName == "HKScene_ShiLianZhiDi"
             || sceneName == "HKScene_QueRomit"
             || CommonTools.IsInGuildBossScene()
             || CommonTools.IsInHuntKill()
             || CommonTools.IsInRift()
             || CommonTools.IsInRiftInfernal()
             || CommonTools.IsInRiftNoble()
            )
        {
            ReturnCity();
        }
        else
        {
            // The callback returns to the city only on a true result; cancelling leaves the window
            // open and m_state unchanged.
            HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openCommonDialogWindow((_result, _obj) =>
            {
                if (_result)
                {
                    ReturnCity();
                }
            }, "All items and EXP will be lost. Quit now?",
                        null,
                        "Cancel", "Confirm",
                        NGUIText.Alignment.Center, false, false, true
                        );
        }
    }

    /// <summary>
    /// Callback-shaped overload that forwards to ReturnCity() only for a true result.
    /// </summary>
    private void ReturnCity(bool _result, object _obj)
    {
        if (!_result)
            return;
        ReturnCity();
    }

    // 打开关闭处理
    void OnEnable()
    {
        // Cleared on each opening so that a state left from a previous close cannot drive
        // OnDisable.
        m_state = MyState.None;
        if (CommonTools.IsInMainCity() || CommonTools.IsInMorePVP())
        {
            // Do nothing
        }
        else
        {
            // Outside the main city and multi-player PVP, opening the panel freezes time and puts
            // the stage into its pause state; OnDisable undoes both.
            Time.timeScale = 0;
            HKGuanQiaPlay.Instance.ToState(GuanQiaState.Paurse);
        }

        // 更新继续战斗/回到城市
        m_contiueFightButton.gameObject.SetActive(false);
        m_gobackMainCityButton.gameObject.SetActive(false);

        // The continue and return buttons show only outside the main city, so in multi-player PVP
        // they appear even though time is not paused.
        if (CommonTools.IsInMainCity())
        {
        }
        else
        {
            m_contiueFightButton.gameObject.SetActive(true);
            m_gobackMainCityButton.gameObject.SetActive(true);
        }
    }

    // 返回城市
    private void ReturnCity()
    {
        // OnDisable acts on this state, so it is set before the window is closed.
        m_state = MyState.ToCity;
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.GameSettingWindow, true);
    }

    // 继续战斗
    private void SetContinueFightEvent()
    {
        m_state = MyState.Resume;
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.GameSettingWindow, true);
    }

    // 关闭处理
    void OnDisable()
    {
        // Time scale is restored on every close, main city included.
        Time.timeScale = 1;
        if (!CommonTools.IsInMainCity())
        {
            // Outside the main city the stage leaves its pause state whatever m_state is; with
            // None, nothing more happens.
            HKGuanQiaPlay.Instance.ToState(GuanQiaState.Procing);

            if (m_state == MyState.Resume)
            {
                // 继续战斗
                HKEventSystem.getInstance().broadcastEvent(GameEvent.Battle_Continue);
            }
            else if (m_state == MyState.ToCity)
            {
                if(CommonTools.IsInScuffleScene())
                {
                    // In a scuffle scene the hero is made friendly before leaving.
                    HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.power = HKSpriteDefine.HKSpritePower.Friendly;
                }
                if (HKToolsUtil.GetCurrentSceneNameByRuntime() == "HKScene_ShiLianZhiDi")
                {
                    HKRequestManager.getInstance().sendExitScene();
                }
                // 回到城市
                bool isMaterialInstance = false;
                int _activityId = 0;
                GuanQiaPlayData _guanQiaPlayData = HKGuanQiaPlay.Instance.data;
                if (_guanQiaPlayData != null)
                {
                    // A stage whose id maps to an activity id above 0 counts as a material
                    // instance; the id is read here, ahead of ClearGuanQia.
                    _activityId = DataBaseManager<HKMaterialInstanceManager, table_material_instance>.GetInstance().GetActivityIdByConfigId(_guanQiaPlayData.guanQiaId);
                    if (_activityId > 0)
                    {
                        isMaterialInstance = true;
                    }
                }

                HKGuanQiaPlay.Instance.ClearGuanQia();

                if (isMaterialInstance)
                {
                    // Material instances and guild boss scenes close through the settlement UI
                    // event with a two-int payload and return early; Back_To_City is sent only in
                    // the remaining case.
                    int[] vs = { 2, _activityId };
                    HKEventSystem.getInstance().broadcastEvent(GameEvent.CloseInstanceSettlementUI, vs);
                    return;
                }
                else if (CommonTools.IsInGuildBossScene())
                {
                    int[] vs = { 3, 217 };
                    HKEventSystem.getInstance().broadcastEvent(GameEvent.CloseInstanceSettlementUI, vs);
                    return;
                }
                else
                {
                    HKEventSystem.getInstance().broadcastEvent(GameEvent.Back_To_City);
                }
            }
        }
    }

    // show layer
    public void ShowLayer(bool _picture, bool _audio)
    {
        // Either panel or both can be shown; nothing here refreshes them, so RefreshPictureSetting
        // and RefreshAudioSetting are called separately.
        m_pictureSettingLayer.SetActive(_picture);
        m_audioSettingLayer.SetActive(_audio);
    }
}
