/*
 * Sets up the King of War scene on entry and undoes part of that setup on exit. EnterScene runs
 * the base entry, then SetScene, then the optional load-end callback, so the callback only fires
 * once the camera, hero, windows and path data are in place. SetScene resets the revive count,
 * clears pickups, places the camera and hero, reports load completion, starts periodic damage
 * sending and opens the fight windows. ExitScene stops the damage sending, lifts the hero's hit
 * restriction and calls Birth on a dead hero before handing off to the base exit.
 */
using System;
using UnityEngine;

public class HKScene_KingOfWar : HKSceneStateBaseModel {

    /// <summary>
    /// Static, so SetHeroPostion can be called without a scene instance; it always moves the hero
    /// to this point.
    /// </summary>
    public static Vector3 hero_Postion = new Vector3(169.5f, 39.6f, 161f); // hero起始坐标
    /// <summary>
    /// Static, so it outlives this instance; SetFirst fills it only while it is null.
    /// </summary>
    public static GameObject FirstModel = null; // 首杀模型

    /// <summary>
    /// The base entry runs first, and the callback runs last, after SetScene has finished.
    /// </summary>
    public override void EnterScene(string _nextName = null, Action _loadEndEvent = null) {
        base.EnterScene(_nextName, _loadEndEvent);
        SetScene();
        if (_loadEndEvent != null) {
            _loadEndEvent();
        }
    }

    void SetScene() {
        // Resets the revive count from the game parameter on every entry, so revives left over
        // from an earlier run do not carry over.
        HKSingletonMonoBehaviour<HKKingOfWarDataManager>.GetInstance().reviveCount = HKGameParam.wzfz_relive_count; // 初始化复活次数

        HKSingletonMonoBehaviour<HKLoadSpriteManager>.GetInstance().LoadSpriteByFullPath("HKUI/Prefab/UI Root (3D)");
        HKAudio.PlayMusic("Sound_BGM_07", 1.0f);
        HKUIBlackWindow.SetBlackWindow(0.5f, true);
        // 清理arpg的拾取物
        HKSingletonMonoBehaviour<HKCollectionGoodDataManager>.GetInstance().ClearData();
        // The camera and hero steps both read the hero from HKSpriteManager, so a hero must
        // already exist here.
        setCamera();
        SetHeroPostion(true);
        // Load completion is reported only after the camera and hero are set up.
        HKRequestManager.getInstance().reqConfirmSceneLoadComplete();
        HKUIXiHun.isWork = false;
        // 开启隔时发送伤害数据
        HKSingletonMonoBehaviour<HKAttackMessageSendManager>.GetInstance().StartSendAttackMessage();

        SetFirst();
        OpenWindow();
        LoadCurrentSceneAStarInfo("HKScene_Wangzhefenzhengmap");
        HKSingletonMonoBehaviour<HKKingOfWarDataManager>.GetInstance().SetSceneModel();
    }

    void OpenWindow() {
        // 加载 3d的 地图指引
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.ZoneGuideWindow);
        HKUISkillControlWindow item = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKUISkillControlWindow>(HKUIDefine.WindowType.FightButton);
        HKSingletonMonoBehaviour<HKSpellNetData>.GetInstance().SetShortKeyState(true, "Unable to use skill now, please wait until the event begins! ! !");
        // 变身窗口
        HKUIBianShenControlWindow bianshenWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKUIBianShenControlWindow>(HKUIDefine.WindowType.BianShenControlWindow);
        // 加载战斗界面
        HKKingOfWarFightUIWindow kingOfWarWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKKingOfWarFightUIWindow>(HKUIDefine.WindowType.KingOfWarFightUI);
        // The fight window is bound to the current hero so it can show that hero's data.
        kingOfWarWindow.setPlayerData(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero);

        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.NGUIJoystick);
    }

    void setCamera() {
        // The follow target comes from the hero's game object; it is assigned last, after every
        // follow parameter below has been set.
        Transform target = HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetCameraFloowTarget(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.gameObject);
        HKSmoothFollow camera = HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetSmoothFollow();
        camera.distance = 17.6f;
        camera.distanceOffset = 0f;
        camera.height = 9.7f;
        camera.heightDamping = 15f;
        camera.rotationDamping = 3f;
        camera.myRotation = 29.96f;
        camera.centerOffsetX = 0;
        camera.centerOffsetY = 0;
        HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetSmoothFollow().target = target;
    }

    public static void SetHeroPostion(bool _birth = true) {
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.HKTransform.localEulerAngles = Vector3.zero;
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.HKTransform.position = hero_Postion;
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.ClearAllSpellCD();
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.ui.Init(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero);
        // This restriction stays on for the whole scene; ExitScene removes it.
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.AddDisableAction(HKSpriteStateDisableActionDefine.SpellStart_DisableHIT_ACTION);
    }

    void GuanqiaCallBack(int id) {

    }

    private void SetFirst() {
        // GameObject.Find returns null when no such object exists, so the search is repeated on
        // the next entry.
        if (null == FirstModel)
            FirstModel = GameObject.Find("EVN_C3S2_Building_Jiguan_B_Di");
    }

    public override void ExitScene() {
        if (null != HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero) {
            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.ResumeHuman();
        }
        // 关闭隔时发送伤害数据
        HKSingletonMonoBehaviour<HKAttackMessageSendManager>.GetInstance().StopSendAttackMessage();
        // The hero is checked for null again because ExitScene can run without a hero.
        if (null != HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero) {
            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.RemoveDisableAction(HKSpriteStateDisableActionDefine.SpellStart_DisableHIT_ACTION);
            if (HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.IsDead())
                HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Birth();
        }
        // Base exit runs last, after the hero and damage sending have been restored.
        base.ExitScene();
    }
}
