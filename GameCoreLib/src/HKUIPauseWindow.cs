/*
 * Drives the modal pause screen shown during a stage. OnOpen clears Enable, has
 * UpdateOperationData push the stored HKCommondSetting values into the toggles, and calls
 * ShowLayer to freeze time (outside MorePVP) and close every window in 冲突窗口; only then does it
 * turn the handlers back on. The toggle callbacks write settings back and feed RecordSecretInput,
 * whose buffer shows the hero stat panel once a full nine-key sequence is entered. ReturnCity and
 * ContinueFight set myState before closing, and OnClose branches on it: Resume reopens the closed
 * windows, while ToCity tears the stage down.
 */
using GameCoreLib;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.PauseWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKUIPauseWindow : HKUIWindowBase
{
    /// <summary>
    /// 这个是强行解决窗口显示顺序问题。
    /// </summary>
    private HKUIPauseWindow.MyState myState = MyState.None;
    public enum MyState
    {
        /// <summary>
        /// 还没决定好
        /// </summary>
        None,
        /// <summary>
        /// 回城
        /// </summary>
        ToCity,
        /// <summary>
        /// 继续战斗
        /// </summary>
        Resume,
    }

    /// <summary>
    /// Used by position: 0 drives IsHideXueTiao, 1 IsHideBloodNum and 2 IsAutoPlaySpell, so at
    /// least three entries are required.
    /// </summary>
    public HKUISwitchToggle[] Toggles;

    /// <summary>
    /// Each of these groups needs three entries, and their index meaning is fixed by
    /// UpdateOperationData and the matching handlers.
    /// </summary>
    public UIToggle[] BGMToggles;

    public UIToggle[] AduioToggles;

    public UIToggle[] EffectToggles;

    public UIToggle[] EyeSightToggles;

    public HKUIPauseHeroInfoWindow heroinfo;

    /// <summary>
    /// ShowLayer closes these windows while paused, and ContinueFithOpenWin reopens them on resume,
    /// minus that mode's exclusions; PathFindWindow is restored through an event instead of
    /// OpenWindow.
    /// </summary>
    public HKUIDefine.WindowType[] 冲突窗口;

    /// <summary>
    /// 是否可用 避免刚打开就修改了值
    /// </summary>
    private bool Enable;

    /// <summary>
    /// Enable must be false before UpdateOperationData, because setting a toggle's value raises its
    /// callback; otherwise the handlers would write the settings back and append keys to the secret
    /// buffer.
    /// </summary>
    public override void OnOpen()
    {
        Enable = false;
        base.OnOpen();
        UpdateOperationData();
        ShowLayer();
        Enable = true;
        myState = MyState.None;
    }

    private void UpdateOperationData()
    {
        Toggles[0].SetState(!HKCommondSetting.IsHideXueTiao);
        Toggles[1].SetState(!HKCommondSetting.IsHideBloodNum);
        Toggles[2].SetState(!HKCommondSetting.IsAutoPlaySpell);

        // Exact float comparison works because the handlers store only these literals. The order
        // is reversed against the other groups: offset 0 selects index 2, and any other value,
        // including 1, selects index 0.
        if (HKCommondSetting.CameraDistanceOffset.Equals(0f))
        {
            EyeSightToggles[2].value = true;
        }
        else if (HKCommondSetting.CameraDistanceOffset.Equals(0.5f))
        {
            EyeSightToggles[1].value = true;
        }
        else
        {
            EyeSightToggles[0].value = true;
        }

        // 0 selects index 0, 0.5 selects index 1, and anything else selects index 2, matching
        // LowBgm, MediumBgm and HightBgm.
        if (HKCommondSetting.GameSetting_BGMAudioVol.Equals(0f))
        {
            BGMToggles[0].value = true;
        }
        else if (HKCommondSetting.GameSetting_BGMAudioVol.Equals(0.5f))
        {
            BGMToggles[1].value = true;
        }
        else
        {
            BGMToggles[2].value = true;
        }

        // The middle level is 0.65, the value MediumAudio stores, not 0.5, so a stored 0.5 would
        // show as index 2.
        if (HKCommondSetting.GameSetting_SFXVol.Equals(0f))
        {
            AduioToggles[0].value = true;
        }
        else if (HKCommondSetting.GameSetting_SFXVol.Equals(0.65f))
        {
            AduioToggles[1].value = true;
        }
        else
        {
            AduioToggles[2].value = true;
        }

        // Any quality other than Low or Medium, such as Hight, selects index 2.
        if (HKCommondSetting.GameQuality == GameQualityLevel.Low)
        {
            EffectToggles[0].value = true;
        }
        else if (HKCommondSetting.GameQuality == GameQualityLevel.Medium)
        {
            EffectToggles[1].value = true;
        }
        else
        {
            EffectToggles[2].value = true;
        }
    }

    /// <summary>
    /// UIToggle.current is the toggle that raised the callback. When it is switching off, the
    /// setting stays unchanged, and RecordSecretInput ignores it as well.
    /// </summary>
    public void LowAudio()
    {
        if (UIToggle.current.value)
        {
            HKCommondSetting.GameSetting_SFXVol = 0f;
        }
        RecordSecretInput("ㅓ");
    }

    /// <summary>
    /// The medium audio, medium BGM and medium camera choices add no key, so they never extend the
    /// secret buffer.
    /// </summary>
    public void MediumAudio()
    {
        if (!Enable)
        {
            return;
        }
        if (UIToggle.current.value)
        {
            HKCommondSetting.GameSetting_SFXVol = 0.65f;
        }
    }

    public void HightAudio()
    {
        if (!Enable)
        {
            return;
        }
        if (UIToggle.current.value)
        {
            HKCommondSetting.GameSetting_SFXVol = 1f;
        }
        RecordSecretInput("ㅜ");
    }

    public void LowBgm()
    {
        if (!Enable)
        {
            return;
        }
        if (UIToggle.current.value)
        {
            HKCommondSetting.GameSetting_BGMAudioVol = 0f;
        }
        RecordSecretInput("ㅑ");
    }

    public void MediumBgm()
    {
        if (!Enable)
        {
            return;
        }
        if (UIToggle.current.value)
        {
            HKCommondSetting.GameSetting_BGMAudioVol = 0.5f;
        }
    }

    public void HightBgm()
    {
        if (!Enable)
        {
            return;
        }
        if (UIToggle.current.value)
        {
            HKCommondSetting.GameSetting_BGMAudioVol = 1f;
        }
        RecordSecretInput("ㅠ");
    }
    /// <summary>
    /// This map is static and built on first use, so every instance shares it. It maps the clicked
    /// toggle's GameObject name to a case, and names not in it change nothing.
    /// </summary>
    private static Dictionary<string, int> cameraDistanceMap;
    public void SetCameraDistance()
    {
        if (!Enable)
        {
            return;
        }
        if (!UIToggle.current.value)
        {
            return;
        }

        string _string = UIToggle.current.name;
        if (_string != null)
        {
            if (cameraDistanceMap == null)
            {
                cameraDistanceMap = new Dictionary<string, int>(3)
                {
                  {"0 Near", 0 },
                  {"1 Medium", 1 },
                  {"2 Far", 2 }
                };
            }

            int _int;
            if (cameraDistanceMap.TryGetValue(_string, out _int))
            {
                // Case 0 stores offset 0 and case 2 stores 1, and each adds a key; case 1 stores
                // 0.5 and adds none.
                switch (_int)
                {
                    case 0:
                        {
                            HKCommondSetting.CameraDistanceOffset = 0f;
                            RecordSecretInput("ㅡ");
                        }
                        break;
                    case 1:
                        {
                            HKCommondSetting.CameraDistanceOffset = 0.5f;
                        }
                        break;
                    case 2:
                        {
                            HKCommondSetting.CameraDistanceOffset = 1f;
                            RecordSecretInput("ㅏ");
                        }
                        break;
                }
            }
        }
    }

    public void LowQuality()
    {
        if (!Enable)
        {
            return;
        }
        if (UIToggle.current.value)
        {
            HKCommondSetting.GameQuality = GameQualityLevel.Low;
        }
        RecordSecretInput("ㅗ");
    }

    public void MediumQuality()
    {
        if (!Enable)
        {
            return;
        }
        if (UIToggle.current.value)
        {
            HKCommondSetting.GameQuality = GameQualityLevel.Medium;
        }
        RecordSecretInput("ㅛ");
    }

    public void HightQuality()
    {
        if (!Enable)
        {
            return;
        }
        if (UIToggle.current.value)
        {
            HKCommondSetting.GameQuality = GameQualityLevel.Hight;
        }
        RecordSecretInput("ㅕ");
    }

    /// <summary>
    /// These switch handlers read the switch state when the callback runs. The Enable guard keeps
    /// the SetState calls made during OnOpen from writing back through here.
    /// </summary>
    public void BanXuetiao()
    {
        if (!Enable)
        {
            return;
        }
        HKCommondSetting.IsHideXueTiao = Toggles[0].State;
    }

    public void IsAutoPlaySpell()
    {
        if (!Enable)
        {
            return;
        }
        HKCommondSetting.IsAutoPlaySpell = Toggles[2].State;
    }

    public void BanAttackNum()
    {
        if (!Enable)
        {
            return;
        }
        HKCommondSetting.IsHideBloodNum = Toggles[1].State;
    }

    /// <summary>
    /// Scenes that match either name check or any of the CommonTools mode checks leave at once. All
    /// other scenes ask for confirmation first.
    /// </summary>
    public void ReturnCityConfirm()
    {
        string _currSceneName = HKToolsUtil.GetCurrentSceneNameByRuntime();

        //挑战之地直接退出
        if (_currSceneName == "HKScene_ShiLianZhiDi" || _currSceneName == "HKScene_QueRomit" ||
            CommonTools.IsInGuildBossScene() ||
            CommonTools.IsInHuntKill() ||
            CommonTools.IsInRift() ||
            CommonTools.IsInRiftInfernal() ||
            CommonTools.IsInRiftNoble())
        {
            ReturnCity();
            return;
        }

        // ReturnCity(bool, object) is the dialog callback, and it goes on only when the dialog
        // reports true.
        HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openCommonDialogWindow(ReturnCity, "All items and EXP will be lost. Quit now?", null, "Cancel", "Confirm", NGUIText.Alignment.Center, false, true, true);
    }

    public void ReturnCity(bool _result, object _obj)
    {
        if (!_result)
        {
            return;
        }
        ReturnCity();
    }

    /// <summary>
    /// myState is set first so that OnClose, which branches on it, takes the ToCity path.
    /// </summary>
    public void ReturnCity()
    {
        myState = MyState.ToCity;
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.PauseWindow);
    }

    public void ContinueFight()
    {
        myState = MyState.Resume;
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.PauseWindow);
    }

    /// <summary>
    /// Time scale and stage state are restored on every close, undoing ShowLayer, even in MorePVP
    /// where ShowLayer did not pause. If myState is still None, nothing more than this and hiding
    /// the hero panel happens.
    /// </summary>
    public override void OnClose()
    {
        base.OnClose();
        Time.timeScale = 1f;
        HKGuanQiaPlay.Instance.ToState(GuanQiaState.Procing);

        if (heroinfo.gameObject.activeSelf)
        {
            // The stat panel is hidden so that the next open starts without it.
            heroinfo.gameObject.SetActive(false);
        }
        if (myState == MyState.Resume)
        {
            ContinueFithOpenWin();
            HKEventSystem.getInstance().broadcastEvent(1076, null);
        }
        else if (myState == MyState.ToCity)
        {
            //如果是竞技场场景，玩家
            if (CommonTools.IsInScuffleScene())
            {
                // In a scuffle scene the hero's power is set back to Friendly before leaving.
                HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.power = HKSpriteDefine.HKSpritePower.Friendly;
            }

            if (HKToolsUtil.GetCurrentSceneNameByRuntime() == "HKScene_ShiLianZhiDi")
            {

                // Only the ShiLianZhiDi scene also closes BianShenControlWindow and sends an
                // exit-scene request.
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.BianShenControlWindow);
                HKRequestManager.getInstance().sendExitScene();

            }

            //移除游戏中引导层,退出副本移除多重场景
            HKGuanQiaPlay.Instance.ClearGuanQia();
            HKEventSystem.getInstance().broadcastEvent(1123, null);
        }
    }

    /// <summary>
    /// Builds the list of windows that must stay closed for the current mode, then reopens the rest
    /// of 冲突窗口. For example, in ShiLianZhiDi a 冲突窗口 of {SceneRankingWindow, PathFindWindow,
    /// SimpleChatWindow} skips both the ranking and chat windows and broadcasts event 1132 for
    /// PathFindWindow. The ShiLianZhiDi scene check comes before the MorePVP check.
    /// </summary>
    private void ContinueFithOpenWin()
    {
        List<HKUIDefine.WindowType> _besafeWindow = new List<HKUIDefine.WindowType>();
        //如果是挑战之地场景,直接打开挑战面板
        if (HKToolsUtil.GetCurrentSceneNameByRuntime() == "HKScene_ShiLianZhiDi")
        {
            _besafeWindow.Add(HKUIDefine.WindowType.SceneRankingWindow);//挑战之地关卡排位按钮
            _besafeWindow.Add(HKUIDefine.WindowType.PlotDialogModalWindow);//这个引导层窗口也需要排除
            _besafeWindow.Add(HKUIDefine.WindowType.SimpleChatWindow);// 聊天按钮
        }
        //如果是竞技场临时模式,也直接打开挑战面板
        else if (CommonTools.IsInMorePVP())
        {
            _besafeWindow.Add(HKUIDefine.WindowType.ShiLianFightButton);
            _besafeWindow.Add(HKUIDefine.WindowType.PlotDialogModalWindow);

            //修罗之路也需要排行按钮
            if (CommonTools.IsInRift() ||
                CommonTools.IsInRiftInfernal() ||
                CommonTools.IsInRiftNoble()
                )
            {
                _besafeWindow.Add(HKUIDefine.WindowType.SceneRankingWindow);
            }
        }
        else
        {
            _besafeWindow.Add(HKUIDefine.WindowType.ShiLianFightButton);
            _besafeWindow.Add(HKUIDefine.WindowType.SceneRankingWindow);
            _besafeWindow.Add(HKUIDefine.WindowType.PlotDialogModalWindow);//这个引导层窗口也需要排除
        }

        foreach (HKUIDefine.WindowType _window in 冲突窗口)
        {
            if (_besafeWindow.Contains(_window))
            {
                continue;
            }
            else if (_window == HKUIDefine.WindowType.PathFindWindow)
            {
                HKEventSystem.getInstance().broadcastEvent(1132, null);
            }
            else
            {
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(_window, false);
            }
        }

        // This window opens whether or not it appears in 冲突窗口.
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.SouWeiShengWuWin, false);
    }

    /// <summary>
    /// The buffer survives closing and reopening the window, because OnOpen does not clear it.
    /// </summary>
    private string mSecretInput = string.Empty;
    private void RecordSecretInput(string _key)
    {
        // Only a toggle switching on counts, so one switching off adds nothing.
        if (!UIToggle.current.value) return;
        mSecretInput += _key;
        // Contains tests for the buffer anywhere in the sequence, so the buffer is kept while it
        // matches some run of it and otherwise restarts as just the new key. Length 9 can match
        // only as the whole sequence. One more key after that makes length 10, which fails and
        // resets the buffer to that key.
        if ("ㅏㅑㅓㅕㅗㅡㅠㅜㅛ".Contains(mSecretInput))
        {
            if (mSecretInput.Length == 9)
            {
                heroinfo.gameObject.SetActive(true);
                heroinfo.UpdateInfo();
            }
        }
        else mSecretInput = _key;
    }

    /// <summary>
    /// Setting timeScale to 0 stops scaled time, but this is skipped in MorePVP. Every window in
    /// 冲突窗口 is then closed, and ContinueFithOpenWin reopens them on resume.
    /// </summary>
    public void ShowLayer()
    {
        HKDebug.Log("时间被设置为0", "g", "HKDEBUG");
        if (!CommonTools.IsInMorePVP())
        {
            Time.timeScale = 0;
            HKGuanQiaPlay.Instance.ToState(GuanQiaState.Paurse);
        }

        foreach (HKUIDefine.WindowType _window in 冲突窗口)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(_window);
        }
    }
}
