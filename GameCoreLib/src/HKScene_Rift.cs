/*
 * Builds the scene state on entry and restores the hero on exit. EnterScene runs the base entry,
 * then SetScene, which loads a UI root prefab, starts music, shows the black window, points the
 * camera at the hero, resets the hero at the static EnterPos, sends a load-complete request,
 * starts attack-message sending, opens the combat windows and loads pathfinding data. ExitScene
 * reverses the hero restriction and message sending before the base exit. EnterPos is shared
 * static state that must be set before entry.
 */
using System;
using static HKUIDefine;
using UnityEngine;

public class HKScene_Rift : HKSceneStateBaseModel
{
    public static Vector3 EnterPos = Vector3.zero;
    private static HKToolsUtil.DelayExecuteHandle delayHandle;

    public override void EnterScene(string _nextName = null, Action _loadEndEvent = null)
    {
        base.EnterScene(_nextName, _loadEndEvent);
        HKDebug.Log("进入裂隙领主场景");
        SetScene();
        // The callback runs synchronously after SetScene, so it sees the hero placed and the
        // windows open; a null callback is skipped.
        if (_loadEndEvent != null)
        {
            _loadEndEvent();
        }
    }

    private void SetScene()
    {
        HKSingletonMonoBehaviour<HKLoadSpriteManager>.GetInstance().LoadSpriteByFullPath("HKUI/Prefab/UI Root (3D)");
        HKAudio.PlayMusic("Sound_BGM_07", 1f);
        HKUIBlackWindow.SetBlackWindow(0.5f, true, false);
        this.setCamera();
        SetHeroPostion(true);
        HKRequestManager.getInstance().reqConfirmSceneLoadComplete();
        HKUIXiHun.isWork = false;
        HKSingletonMonoBehaviour<HKAttackMessageSendManager>.GetInstance().StartSendAttackMessage();
        OpenWindow();
        this.LoadCurrentSceneAStarInfo("HKScene_ShiKongLieXimap");
    }

    private void OpenWindow()
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(WindowType.MainHeroInfo, false);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(WindowType.ZoneGuideWindow, false);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(WindowType.FightButton, false);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(WindowType.BianShenControlWindow, false);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().InitWindow(WindowType.BianShenControlWindow);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(WindowType.NGUIJoystick, false);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(WindowType.RiftFightWindow, false);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(WindowType.TeamSceneWindow, false);
        CommonTools.OpenHideOtherTitle(new Vector3(-190f, -25f, 0f));
        // Fight mode defaults to Peace and takes HKGameParam.lxlz_pkmodel only when that value is
        // a defined FightMode member, so an undefined number leaves the hero in Peace.
        HKFightModeDefine.FightMode peace = HKFightModeDefine.FightMode.Peace;
        if (Enum.IsDefined(typeof(HKFightModeDefine.FightMode), HKGameParam.lxlz_pkmodel))
        {
            peace = (HKFightModeDefine.FightMode) HKGameParam.lxlz_pkmodel;
        }
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.fightMode = peace;
        // The hero's mode is assigned before this window opens.
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(WindowType.PlayerFightModeWin, false);
        // Two seconds after the windows open, the auto-instance flag is turned on and the
        // auto-fight window is opened.
        HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().DelayExecute(2f, delegate {
            HKCommondSetting.IsHeroAutoInstance = true;
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(WindowType.AutoFightWindow, false);
        });
    }

    private void setCamera()
    {
        // The follow target comes from the hero's game object, so the hero must exist before this
        // runs.
        Transform cameraFloowTarget = HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetCameraFloowTarget(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.gameObject);
        HKSmoothFollow smoothFollow = HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetSmoothFollow();
        // Fixed framing: distance 22, height 12, both dampings 15, rotation 60, field of view 30.
        smoothFollow.distance = 22f;
        smoothFollow.height = 12f;
        smoothFollow.heightDamping = 15f;
        smoothFollow.rotationDamping = 15f;
        smoothFollow.myRotation = 60f;
        HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetMainCamera().fieldOfView = 30f;
        HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetSmoothFollow().target = cameraFloowTarget;
    }

    /// <summary>
    /// Static so it can be called without a scene instance. It zeroes rotation, moves the hero to
    /// EnterPos (the origin unless set), clears spell cooldowns, reinitializes the hero's UI and
    /// adds a disable action that ExitScene removes.
    /// </summary>
    public static void SetHeroPostion(bool _birth = true)
    {
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.HKTransform.localEulerAngles = Vector3.zero;
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.HKTransform.position = EnterPos;
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.ClearAllSpellCD();
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.ui.Init(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero);
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.AddDisableAction(HKSpriteStateDisableActionDefine.SpellStart_DisableHIT_ACTION);
    }

    public override void ExitScene()
    {
        // Hero is null-checked each time, so exit works even when no hero exists.
        if (null != HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero)
        {
            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.ResumeHuman();
        }
        // Stops unconditionally, pairing with the start in SetScene.
        HKSingletonMonoBehaviour<HKAttackMessageSendManager>.GetInstance().StopSendAttackMessage();
        if (null != HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero)
        {
            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.RemoveDisableAction(HKSpriteStateDisableActionDefine.SpellStart_DisableHIT_ACTION);
            // A hero that died here is revived with Birth so it leaves the scene alive.
            if (HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.IsDead())
            {
                HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Birth();
            }
        }
        base.ExitScene();
    }
}
