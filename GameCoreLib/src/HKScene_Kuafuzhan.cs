/*
 * Runs a camp battle scene for the hero. EnterScene calls the base entry, then SetScene builds the
 * whole scene, and only after that is the load callback run. SetScene loads the 3D UI root, aims
 * the follow camera at the hero and places the hero from the static hero_Postion with camp fight
 * mode and the static campType. It then hooks HeroDead into the hero's death actions, tells the
 * server loading is done, starts the attack-message sender and opens the battle windows. ExitScene
 * stops that sender and lets ResetHero undo the hero changes before the base exit. Both statics
 * must hold their values before entry, because SetHeroPostion reads them.
 */
using UnityEngine;
using System;


/// <summary>
/// 战场传送房
/// </summary>
[XLua.Hotfix]
public class HKScene_Kuafuzhan : HKSceneStateBaseModel
{

    public HKScene_Kuafuzhan()
    {

    }

    /// <summary>
    /// SetHeroPostion reads this as the hero's placement. Being static, it keeps its last value
    /// between visits and is the origin until set.
    /// </summary>
    public static Vector3 hero_Postion;
    /// <summary>
    /// 战场攻防方
    /// </summary>
    public static int campType;

    public override void EnterScene(string _nextName = null, Action _loadEndEvent = null)
    {
        base.EnterScene(_nextName, _loadEndEvent);

        this.SetScene();
        if (_loadEndEvent != null)
        {
            _loadEndEvent();
        }
    }

    public void SetScene()
    {
        //加载UI
        HKSingletonMonoBehaviour<HKLoadSpriteManager>.GetInstance().LoadSpriteByFullPath("HKUI/Prefab/UI Root (3D)");

        //播放音乐
        HKAudio.PlayMusic("Sound_BGM_07", 1f);

        HKUIBlackWindow.SetBlackWindow(0.5f, true, false);

        setCamera();

        //设置英雄位置，方向
        SetHeroPostion();
        // The hero's death here offers the revive window (its code names this battlefield; the
        // choice of scene is a guess), on the hero's behaviour as the world boss scene does.
        if (null == HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Behavior)
        {
            // A behaviour is created only when the hero has none, so an existing behaviour and the
            // death actions already on it are kept.
            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Behavior = new HKAi_Behavior(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero);
        }
        // HeroDead is an instance method, so the stored delegate is bound to this scene object.
        // ResetHero can remove it only while it still has the same object.
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Behavior.DeadActions.Add(HeroDead);
        //通知服务器
        HKRequestManager.getInstance().reqConfirmSceneLoadComplete();

        HKUIXiHun.isWork = false;

        //开启协程，每隔1s发送数据包:攻击状态的数据包（只在开始进入场景时主动发送，之后由攻击动作发送）
        HKSingletonMonoBehaviour<HKAttackMessageSendManager>.GetInstance().StartSendAttackMessage();

        OpenWindow( );

        LoadCurrentSceneAStarInfo("HKScene_Kuafuzhanmap");
    }
    /// <summary>
    /// 打开窗口
    /// </summary>
    private void OpenWindow()
    {
        //打开UI
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.RiftFightWindow, false);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.KuafuzhanFightWindow, false);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.ZoneGuideWindow, false);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.FightButton, false);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.AutoFightWindow, false);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.BianShenControlWindow, false);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().InitWindow(HKUIDefine.WindowType.BianShenControlWindow);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.MainHeroInfo, false);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.NGUIJoystick, false);
        CommonTools.OpenHideOtherTitle(new Vector3(-215f, -25f, 0f));
    }
    /// <summary>
    /// 设置摄像机
    /// </summary>
    private void setCamera()
    {
        //设置摄像机更改target为hero
        Transform followObject2 = HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetCameraFloowTarget(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.gameObject);
        HKSmoothFollow follow2 = HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetSmoothFollow();

        follow2.distance = 25.0f;
        follow2.distanceOffset = 0.0f;
        follow2.height = 11.0f;
        follow2.heightDamping = 15.0f;
        follow2.rotationDamping = 16.0f;
        follow2.myRotation = -28.0f;
        follow2.centerOffsetX = 0;
        follow2.centerOffsetY = 0;
        HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetSmoothFollow().target = followObject2;

    }
    /// <summary>
    /// 设置英雄位置，方向
    /// </summary>
    public static void SetHeroPostion(bool _birth = true)
    {
        // Facing is reset to zero before the hero is moved to hero_Postion, so the hero's rotation
        // from the previous scene does not carry over.
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.HKTransform.localEulerAngles = Vector3.zero;
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.HKTransform.position = hero_Postion;
        // Clearing cooldowns means every placement starts with all spells ready.
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.ClearAllSpellCD();
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.ui.Init(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero);
        // Camp fight mode with the static campType sets the hero's side. This happens after
        // ui.Init and before InitPeeragIcon, so the icon is set up on the freshly initialised UI.
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.fightMode = HKFightModeDefine.FightMode.Camp;
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.campType = campType;
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.ui.InitPeeragIcon();


        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.PlayerFightModeWin, false);

        // This flag stays on for the whole stay and is taken off again only by ResetHero on exit.
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.AddDisableAction(HKSpriteStateDisableActionDefine.SpellStart_DisableHIT_ACTION);
    }
    /// <summary>
    /// The revive window tells who killed the hero: the last that hit it, a player (1, by name) or
    /// a monster (2, by its model id); with neither it names no one.
    /// </summary>
    private void HeroDead()
    {
        HKHeroL hero = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero;
        // The killer is the last entry of Hatred. For example, with three entries, index 2 is
        // taken. An empty list gives null.
        HKSpriteL killer = hero.Behavior.Hatred.Count > 0 ? hero.Behavior.Hatred[hero.Behavior.Hatred.Count - 1] : null;
        HKUIReviveWindow window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKUIReviveWindow>(HKUIDefine.WindowType.ReviveWindow, false);
        // A monster killer gives 2, so SetData gets a null name and the monster's Data.id. A
        // player gives 1, its m_name and 0. A null killer gives 0, null and 0: 'is' is false on
        // null, so killer.Data is never read then.
        int type = killer is HKPlayerL ? 1 : killer is HKSpriteMonsterL ? 2 : 0;
        window.SetData(type, 1 == type ? killer.Data.m_name : null, 2 == type ? killer.Data.id : 0);
    }

    /// <summary>
    /// 关门
    /// </summary>
    public static void CloseDoor()
    {
        HKGuanQiaPlay.LordTrap(2);
    }

    /// <summary>
    /// 退出场景时做所需处理
    /// </summary>
    public override void ExitScene()
    {
        //关闭攻击协程
        HKSingletonMonoBehaviour<HKAttackMessageSendManager>.GetInstance().StopSendAttackMessage();

        //重置主角状态
        ResetHero();
        //父类方法
        base.ExitScene();

    }
    /// <summary>
    /// 重置主角状态
    /// </summary>
    public void ResetHero()
    {
        // Unlike SetScene, this runs at exit, when the hero may already be gone, so every step
        // sits behind this null check.
        if (null != HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero)
        {
            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.ResumeHuman();
            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.RemoveDisableAction(HKSpriteStateDisableActionDefine.SpellStart_DisableHIT_ACTION);
            if (null != HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Behavior)
            {
                // Removal matches the delegate added in SetScene only by the same target and
                // method. The hook is detached before the revive below, so SpriteRevive runs
                // without it attached.
                HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Behavior.DeadActions.Remove(HeroDead);
            }
            // A hero that died here is revived on leaving, so it does not enter the next scene
            // dead.
            if (HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.IsDead())
            {
                HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.SpriteRevive();
            }

            //清理英雄的子物体
            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.ClearInstancePlayer();
        }

    }
}
