/*
 * Sets up the noble rift scene on entry and undoes its hero and attack-message state on exit.
 * EnterScene calls the base entry, then SetScene, and invokes the caller's callback only after all
 * setup has returned. SetScene loads the 3D UI root, plays music, fades, configures the camera and
 * hero, confirms loading to the server, starts attack-message sending, opens windows and loads
 * pathfinding data. ExitScene stops the attack messages that SetScene started and removes the
 * hit-disable action that SetHeroPostion added.
 */
using UnityEngine;

public class HKScene_RiftNoble : HKSceneStateBaseModel
{
    /// <summary>
    /// Static so the static SetHeroPostion can read it; changing it moves the hero's entry point
    /// for every later entry.
    /// </summary>
    public static Vector3 EnterPos = new Vector3(419.91f, -249.93f, 222.9f);

    public override void EnterScene(string _nextName = null, System.Action _loadEndEvent = null)
    {
        base.EnterScene(_nextName, _loadEndEvent);
        HKDebug.Log("进入贵族裂隙场景");
        this.SetScene();
        // Because this runs after SetScene, a caller's callback sees camera, hero and windows
        // already configured.
        if (_loadEndEvent != null)
        {
            _loadEndEvent();
        }
    }

    private void SetScene()
    {
        HKSingletonMonoBehaviour<HKLoadSpriteManager>.GetInstance().LoadSpriteByFullPath("HKUI/Prefab/UI Root (3D)");
        HKAudio.PlayMusic("Sound_BGM_07", 1);
        HKUIBlackWindow.SetBlackWindow(0.5f, true);
        // setCamera reads Hero.gameObject, so a hero must exist before SetScene runs or this
        // throws.
        this.setCamera();
        SetHeroPostion();
        HKRequestManager.getInstance().reqConfirmSceneLoadComplete();
        HKUIXiHun.isWork = false;
        HKSingletonMonoBehaviour<HKAttackMessageSendManager>.GetInstance().StartSendAttackMessage();
        OpenWindow();
        LoadCurrentSceneAStarInfo("HKScene_Guizuliexi_01map");
    }

    private void OpenWindow()
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.MainHeroInfo, false);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.ZoneGuideWindow, false);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.FightButton, false);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.AutoFightWindow, false);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.BianShenControlWindow, false);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().InitWindow(HKUIDefine.WindowType.BianShenControlWindow);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.NGUIJoystick, false);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.RiftFightWindow, false);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.PlayerFightModeWin, false);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.TeamSceneWindow, false);
        CommonTools.OpenHideOtherTitle(new Vector3((float)-215.0, (float)-25.0, 0));
        // After a delay of 2, in DelayExecute's units, the auto-instance flag is set and
        // AutoFightWindow is opened a second time, following the flag change.
        HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().DelayExecute(2, new HKToolsUtil.DelayExecuteHandle(() =>
        {
            HKCommondSetting.IsHeroAutoInstance = true;
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.AutoFightWindow, false);
        }));
    }

    private void setCamera()
    {
        Transform heroTarget = HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetCameraFloowTarget(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.gameObject);
        HKSmoothFollow HKSmoothFollow = HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetSmoothFollow();
        // Only these follow fields are set here; distanceOffset and centerOffsetX keep whatever an
        // earlier scene, such as the ruins, left on the shared SmoothFollow.
        HKSmoothFollow.distance = 19;
        HKSmoothFollow.height = 9;
        HKSmoothFollow.heightDamping = 15;
        HKSmoothFollow.rotationDamping = 15;
        HKSmoothFollow.myRotation = 310;
        // The field of view is set only in this scene, so later scenes that do not set it inherit
        // 30.
        HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetMainCamera().fieldOfView = 30;
        HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetSmoothFollow().target = heroTarget;
    }


    public static void SetHeroPostion(bool _birth = true)
    {
        // Resets rotation, moves to EnterPos, clears cooldowns, re-inits the hero UI and adds the
        // hit-disable action that ExitScene removes.
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.HKTransform.localEulerAngles = Vector3.zero;
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.HKTransform.position = EnterPos;
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.ClearAllSpellCD();
        // With `as`, a Hero that is not an HKSpriteL is passed to Init as null.
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.ui.Init(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero as HKSpriteL);
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.AddDisableAction(HKSpriteStateDisableActionDefine.SpellStart_DisableHIT_ACTION);
    }

    public override void ExitScene()
    {
        // StopSendAttackMessage runs whether or not a hero exists; only the hero calls are
        // guarded.
        if (null != HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero)
        {
            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.ResumeHuman();
        }
        HKSingletonMonoBehaviour<HKAttackMessageSendManager>.GetInstance().StopSendAttackMessage();
        if (null != HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero)
        {
            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.RemoveDisableAction(HKSpriteStateDisableActionDefine.SpellStart_DisableHIT_ACTION);
            // A hero that died here is restored with Birth before the base exit runs.
            if (HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.IsDead())
            {
                HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Birth();
            }
        }
        base.ExitScene();
    }




}
