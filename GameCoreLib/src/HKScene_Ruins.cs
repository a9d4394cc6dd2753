/*
 * Sets up the ruins scene, splitting entry into client setup and server-facing steps. SetScene
 * runs on every entry: it loads the UI root, plays music, fades, clears level-play and
 * collection-good data, configures camera and hero, and opens windows. LoadEndEvent confirms
 * loading, starts attack messages and loads pathfinding only when CommonTools.IsInSceneRuins() is
 * true. ExitScene stops attack messages under the same check, evaluated at exit time, then
 * ResetHero clears hero state. HKScene_Ruins_Guide derives from this class and relies on this
 * order.
 */
using UnityEngine;

public class HKScene_Ruins : HKSceneStateBaseModel
{
    /// <summary>
    /// Static so the static SetHeroPostion can read it.
    /// </summary>
    public static Vector3 hero_Postion = new Vector3(155.620438f, -242.6802f, 202.40477f);
    public override void EnterScene(string _nextName = null, System.Action _loadEndEvent =null)
    {
        base.EnterScene(_nextName, _loadEndEvent);
        this.SetScene();

        //如果当前场景是遗迹，直接进入游戏
        if (CommonTools.IsInSceneRuins())
        {
            // Runs before the caller's callback, so when the check passes the server is told
            // loading finished before _loadEndEvent fires.
            this.LoadEndEvent();
        }

        if (_loadEndEvent != null)
        {
            _loadEndEvent();
        }
    }

    public void SetScene()
    {
        HKSingletonMonoBehaviour<HKLoadSpriteManager>.GetInstance().LoadSpriteByFullPath("HKUI/Prefab/UI Root (3D)");
        HKAudio.PlayMusic("Audio_BG_Battle_C_Loop", 1);
        HKUIBlackWindow.SetBlackWindow(0.5f, true);
    
        // Clearing here, inside base entry, means goods a subclass adds after base.EnterScene are
        // not wiped.
        HKGuanQiaPlay.Instance.data = null;
        HKSingletonMonoBehaviour<HKCollectionGoodDataManager>.GetInstance().ClearData();

        setCamera();
        SetHeroPostion();
        HKUIXiHun.isWork = false;
        OpenWindow();
    }

    private void LoadEndEvent()
    {
        HKRequestManager.getInstance().reqConfirmSceneLoadComplete();
        HKSingletonMonoBehaviour<HKAttackMessageSendManager>.GetInstance().StartSendAttackMessage();

        LoadCurrentSceneAStarInfo("HKScenes_Ruinsmap");
    }

    private void OpenWindow()
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.RuinsFightWindow, false);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.ZoneGuideWindow, false);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.FightButton, false);

        //相同副本中先进入遗迹百味斋，再进入才初始化这些界面，根据当前场景id判断
        if (CommonTools.IsInSceneRuins())
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.AutoFightWindow, false);
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.BianShenControlWindow, false);
            // InitWindow follows OpenWindow for this window, the same pairing the rift scene uses.
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().InitWindow(HKUIDefine.WindowType.BianShenControlWindow);
        }

        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.MainHeroInfo, false);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.NGUIJoystick, false);

        CommonTools.OpenHideOtherTitle(new Vector3((float)-310, (float)-25, 0));
    }

    private void setCamera()
    {
        Transform heroTarget = HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetCameraFloowTarget(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.gameObject);
        HKSmoothFollow HKSmoothFollow = HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetSmoothFollow();
        // distanceOffset is reset to 0 and centerOffsetX set here, while fieldOfView is left
        // alone, so a value set by an earlier scene stays.
        HKSmoothFollow.distance = 22;
        HKSmoothFollow.distanceOffset = 0;
        HKSmoothFollow.height = 12;
        HKSmoothFollow.heightDamping = 15;
        HKSmoothFollow.rotationDamping = 3;
        HKSmoothFollow.myRotation = -41.3f;
        HKSmoothFollow.centerOffsetX = 1.17f;

        HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetSmoothFollow().target = heroTarget;
    }


    public static void SetHeroPostion(bool _birth = true)
    {
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.HKTransform.localEulerAngles = Vector3.zero;
        // Same sequence as the rift scene's SetHeroPostion, except for the position; the
        // hit-disable action added here is removed in ResetHero.
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.HKTransform.position = hero_Postion;
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.ClearAllSpellCD();
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.ui.Init(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero as HKSpriteL);
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.AddDisableAction(HKSpriteStateDisableActionDefine.SpellStart_DisableHIT_ACTION);
    }

    void GuanqiaCallBack(int id)
    {

    }

    public override void ExitScene()
    {
        // Pairs with StartSendAttackMessage in LoadEndEvent, which runs under the same check.
        if (CommonTools.IsInSceneRuins())
        {
            HKSingletonMonoBehaviour<HKAttackMessageSendManager>.GetInstance().StopSendAttackMessage();
        }

        ResetHero();

        base.ExitScene();
    }

    /// <summary>
    /// Unlike the rift scene, a dead hero is restored with SpriteRevive, and ResumeHuman is called
    /// only when a hero exists.
    /// </summary>
    public void ResetHero()
    {
        if (null != HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero)
        {
            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.ResumeHuman();
            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.RemoveDisableAction(HKSpriteStateDisableActionDefine.SpellStart_DisableHIT_ACTION);
            if (HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.IsDead())
            {
                HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.SpriteRevive();
            }
        }
    }
}
