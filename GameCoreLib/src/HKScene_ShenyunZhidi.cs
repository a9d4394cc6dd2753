/*
 * Sets up and tears down a boss-style battle scene for the hero. EnterScene runs the base entry,
 * then SetScene, which loads the UI root, configures the camera and the hero, loads pathfinding
 * data, confirms the load to the server, starts attack messages and opens the scene's windows.
 * After the load callback, it registers a death handler on the hero's behaviour that offers a paid
 * revive. ExitScene reverses what entry set up: it removes that handler, stops attack messages,
 * lifts the hit-disable action and revives a dead hero before the base exit runs.
 */
using System;
using UnityEngine;

public class HKScene_ShenyunZhidi : HKSceneStateBaseModel
{
  /// <summary>
  /// Static, so it is built on the first auto-fight entry and the same delegate is reused by every
  /// later instance of this scene.
  /// </summary>
  static private HKToolsUtil.DelayExecuteHandle chl;
    /// <summary>
    /// Spawn point SetHero assigns to the hero; it is public, static and writable, so any code that
    /// changes it moves the spawn for all later entries.
    /// </summary>
    public static Vector3 hero_Postion = new Vector3(169.5f, 39.6f, 161);
    /// <summary>
    /// Kept in a field so ExitScene can remove exactly the delegate instance that EnterScene added
    /// to DeadActions.
    /// </summary>
    private Action deadAction;

    public HKScene_ShenyunZhidi()
    {

    }
    public override void EnterScene(string _nextName = null, Action _loadEndEvent = null)
    {
        base.EnterScene(_nextName, _loadEndEvent);
        SetScene();
        if (null != _loadEndEvent)
        {
            _loadEndEvent();
        }
        // The diamond count is read once here, and the death dialog below compares this captured
        // value, not the count at the moment of death.
        var price = HKGameParam.instance_reborm_diamond;
        var isClose = true;
        int mydiamond = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.Diamond;
        if (mydiamond >= price)
        {
            isClose = true;
        }
        else
        {
            isClose = false;
        }
        // Runs when the hero dies: a positive answer requests a revive if the captured diamonds
        // cover the price, otherwise it sends the Translate_63 tip; a negative answer broadcasts
        // event 1123 with the world boss window type.
        deadAction = () =>
        {
            HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openCommonDialogWindow((i, j) =>
            {
                if (i)
                {
                    if (mydiamond >= price)
                    {
                        HKRequestReviveManager.RequestRevive(false);
                    }
                    else
                    {
                        HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(HKI18NDefine.Translate_63, 0);
                    }
                }
                else
                {
                    HKEventSystem.getInstance().broadcastEvent(1123, (object)HKUIDefine.WindowType.WorldBossWindow);
                }
            }, string.Format(HKI18NDefine.ShenyunFuHuoTips, price), null, "Quit", "Revive", NGUIText.Alignment.Center, false, true, isClose);
        };
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Behavior.DeadActions.Add(deadAction);
    }

    private void SetScene()
    {
        // Camera and hero are set before the A* data and the load confirmation, so the hero
        // already stands at hero_Postion when the server is told the scene is ready.
        HKSingletonMonoBehaviour<HKLoadSpriteManager>.GetInstance().LoadSpriteByFullPath("HKUI/Prefab/UI Root (3D)");
        HKUIBlackWindow.SetBlackWindow(0.5f, true, false);
        HKSingletonMonoBehaviour<HKCollectionGoodDataManager>.GetInstance().ClearData();

        SetCamera();
        SetHero();

        LoadCurrentSceneAStarInfo("HKScene_WorldBoss02map");

        HKRequestManager.getInstance().reqConfirmSceneLoadComplete();
        HKSingletonMonoBehaviour<HKWorldBossManager>.GetInstance().AddMyMercenL();
        HKUIXiHun.isWork = false;
        //发送协议
        HKSingletonMonoBehaviour<HKAttackMessageSendManager>.GetInstance().StartSendAttackMessage();

        OpenWindow();
    }

    private void OpenWindow()
    {
         //先打开root面板
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenRoot(HKUIDefine.RootType.GuanQiaUI, true);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenRoot(HKUIDefine.RootType.CommonUI, true); 
      
        // The HUD windows open only while the land-of-god timer is positive, and only once the
        // ranking window can be fetched after opening.
        if (HKSingletonInst<HKLandOfGodManager>.GetInstance().time > 0)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.SceneRankingWindow, false);

            var win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUISceneRankingWindow>(HKUIDefine.WindowType.SceneRankingWindow, true);
            if (win != null)
            {
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.MainHeroInfo, false);
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.FightButton, false);
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.AutoFightWindow, false);
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.NGUIJoystick, false);
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.BianShenControlWindow, false);
                // The rating value is time minus CommonTools.GetLastSecond(nowTime), cast to int.
                // For example, 600 − 125.7 = 474.3, which becomes 474.
                win.SetPingjia((int)(HKSingletonInst<HKLandOfGodManager>.GetInstance().time - CommonTools.GetLastSecond(HKSingletonInst<HKLandOfGodManager>.GetInstance().nowTime)));
                
            }
        }
    }



    /// <summary>
    /// 设置主相机
    /// </summary>
    private void SetCamera()
    {
        // The follow target is assigned before the null check below, so this line expects
        // GetSmoothFollow to return an object.
        HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetSmoothFollow().target = HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetCameraFloowTarget(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.gameObject);
        HKSmoothFollow follow = HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetSmoothFollow();
        if (null != follow)
        {
            // A fixed rig for this scene: 20 units back, 10 up, damping of 15 and a 44.3 rotation,
            // with no centre offset.
            follow.distance = 20.0f;
            follow.height = 10f;
            follow.heightDamping = 15f;
            follow.rotationDamping = 15.0f;
            follow.myRotation = 44.3f;

            follow.centerOffsetX = 0;
            follow.centerOffsetY = 0;
        }
        HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetMainCamera().fieldOfView = 30f;

    }


    /// <summary>
    /// 设置英雄
    /// </summary>
    private void SetHero()
    {
        if (HKCommondSetting.IsHeroAutoInstance == true)
        {
            if (chl == null)
            {
                chl = () =>
                {
                    HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.ToAutoFightInInstance();
                };
            }
            // The hero switches to auto-fight after a delay of 2, as passed to DelayExecute, and
            // not at once.
            HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().DelayExecute(2, chl);
        }
        // The scene's death handler (EnterScene) and its exit use the hero's behaviour, which
        // auto-fight only enables later: the hero is given one here.
        if (null == HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Behavior)
        {
            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Behavior = new HKAi_Behavior(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero);
        }
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.HKTransform.localEulerAngles = Vector3.zero;
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.HKTransform.position = hero_Postion;
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.ClearAllSpellCD();
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.ui.Init(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero);
        // Added for the duration of the scene; ExitScene removes this same action.
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.AddDisableAction(HKSpriteStateDisableActionDefine.SpellStart_DisableHIT_ACTION);
    }

    public override void ExitScene()
    {
        if (null != HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero)
        {
            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.ResumeHuman();
            if (null != deadAction)
            {
                // The handler is removed before RemoveAllSubNodes so a later scene's hero
                // behaviour does not keep the revive dialog.
                HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Behavior.DeadActions.Remove(deadAction);
                deadAction = null;
            }
            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Behavior.RemoveAllSubNodes();
        }
        HKSingletonMonoBehaviour<HKAttackMessageSendManager>.GetInstance().StopSendAttackMessage();
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.RemoveDisableAction(HKSpriteStateDisableActionDefine.SpellStart_DisableHIT_ACTION);
        // Dead heroes are brought back with Birth before the base exit, so the next scene starts
        // with a living hero.
        if (HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.IsDead())
        {
            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Birth();
        }
        base.ExitScene();
    }
}
