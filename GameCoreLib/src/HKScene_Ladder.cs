/*
 * Runs the ladder arena. EnterScene calls the base with no callback, loads the 3D UI root and
 * closes all windows. It then saves the follow camera's two damping values, sets a locked camera
 * on the hero and sets the hero and mercenary layer collisions. HKLadderManager sets up the scene,
 * and only then does the callback run. ExitScene unloads the manager, restores the saved damping,
 * resets the field of view and lifts two disable flags before the base exit.
 */
using UnityEngine;
using System;

/// <summary>
/// 竞技场场景
/// </summary>
[XLua.Hotfix]
public class HKScene_Ladder : HKSceneStateBaseModel
{
    public HKScene_Ladder()
    {

    }

    public static Vector3 oneDoorBronPoint = new Vector3(92.25f, 0, 65.38f);
    public static Vector3 twoDoorBronPoint = new Vector3(48.92f, 0, 65.38f);
    public static Vector3 heroEnterPoint = new Vector3(92.25f, 0, 65.38f);
    public static bool IsBronInOneDoor = false;

    /// <summary>
    /// This is kept from entry so ExitScene can reset its field of view. The null check there
    /// covers GetMainCamera having returned null.
    /// </summary>
    private Camera mainCamera = null;
    private float heightDamping;
    private float rotationDamping;

    public override void EnterScene(string _nextName = null, Action _loadEndEvent = null)
    {
        // The callback is held back from the base and run at the end, after InitScene, so the
        // caller gets an arena that is already set up.
        base.EnterScene(_nextName, null);
        //加载UI
        HKSingletonMonoBehaviour<HKLoadSpriteManager>.GetInstance().LoadSpriteByFullPath("HKUI/Prefab/UI Root (3D)");

        mainCamera = HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetMainCamera();

        //打开竞技场界面
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().closeAllWindow();

        // heightDamping and rotationDamping are read from the camera here, so ExitScene
        // writes the original values back.
        HKSmoothFollow savedFollow = HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetSmoothFollow();
        heightDamping = savedFollow.heightDamping;
        rotationDamping = savedFollow.rotationDamping;
        setCamera();

        //碰撞相关信息
        Physics.IgnoreLayerCollision(LayerMask.NameToLayer("HKHeroLayer"), LayerMask.NameToLayer("HKHeroLayer"), false);
        Physics.IgnoreLayerCollision(LayerMask.NameToLayer("HKHeroLayer"), LayerMask.NameToLayer("HKMercenLayer"), true);
        Physics.IgnoreLayerCollision(LayerMask.NameToLayer("HKMercenLayer"), LayerMask.NameToLayer("HKMercenLayer"), true);


        HKSingletonMonoBehaviour<HKLadderManager>.GetInstance().InitScene();
        //回调
        if (_loadEndEvent != null)
        {
            _loadEndEvent();
        }
    }

    /// <summary>
    /// 设置摄像机
    /// </summary>
    private void setCamera()
    {
        //设置摄像机更改target为hero
        Transform followObject2 = HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetCameraFloowTarget(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.gameObject);
        HKSmoothFollow follow2 = HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetSmoothFollow();

        follow2.distance = 34.0f;
        follow2.distanceOffset = -3.4f;
        follow2.height = 24.0f;
        follow2.heightOffset = 0;
        // The damping values 5 and 3 replace the ones saved in EnterScene until ExitScene writes
        // them back.
        follow2.heightDamping = 5;
        follow2.rotationDamping = 3;
        follow2.myRotation = 358.0f;
        follow2.centerOffsetX = 12;
        follow2.centerOffsetY = 0;

        // The camera is locked while its position is left free.
        follow2.isLockCamera = true;
        follow2.isLockCameraPostion = false;
        follow2.isEnable = true;


        HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetSmoothFollow().target = followObject2;
    }
    private void On_MyTouchStart(Gesture gesture)
    {
    }
    /// <summary>
    /// 退出场景时做所需处理
    /// </summary>
    public override void ExitScene()
    {

        HKSingletonMonoBehaviour<HKLadderManager>.GetInstance().UnLoadCore();

        //去除触摸检测
        EasyTouch.On_Swipe -= On_MyTouchStart;

        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.RemoveDisableAction(HKSpriteStateDisableActionDefine.Banlock);


        HKSmoothFollow follow = HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetSmoothFollow();
        follow.heightDamping = heightDamping;
        follow.rotationDamping = rotationDamping;      

        if(mainCamera != null)
        {
            // 60 is Unity's default camera field of view.
            mainCamera.fieldOfView = 60;
        }

        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.RemoveDisableAction(HKSpriteStateDisableActionDefine.SpellStart_WuDi);

        //父类方法
        base.ExitScene();
    }
}
