/*
 * Runs an arena instance. After the base entry with no callback, it opens the stage UI, puts the
 * hero near the origin and asks the server to enter. It then turns the hero toward the opposite
 * spawn point, sets a fixed camera, calls LordGuanQia and opens its window, and only then runs the
 * callback. ExitScene clears the robot statics for the next visit.
 */
using UnityEngine;
using System;

/// <summary>
/// 竞技场场景
/// </summary>
[XLua.Hotfix]
public class HKScene_LaiTaiSai : HKSceneStateBaseModel
{
    public HKScene_LaiTaiSai()
    {

    }

    public static Vector3 oneDoorBronPoint = new Vector3(-3, 2, 35);
    public static Vector3 twoDoorBronPoint = new Vector3(-3, 2, -35);
    /// <summary>
    /// EnterScene compares this with oneDoorBronPoint to pick the spawn side. At its default of
    /// zero, it picks door 2.
    /// </summary>
    public static Vector3 heroEnterPoint = Vector3.zero;
    /// <summary>
    /// 竞技场场景下副本Id
    /// </summary>
    public static int instanceModelId = 1;
    /// <summary>
    /// 是否要创建机器人
    /// </summary>
    public static bool isRobot = false;
    /// <summary>
    /// 机器人
    /// </summary>
    public static HKSpriteL targetSprite;
    public static bool IsBronInOneDoor = false;

    public override void EnterScene(string _nextName = null, Action _loadEndEvent = null)
    {
        base.EnterScene(_nextName, null);
        //加载UI  
        HKSingletonMonoBehaviour<HKLoadSpriteManager>.GetInstance().LoadSpriteByFullPath("HKUI/Prefab/UI Root (3D)");

        Camera mainCamera = HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetMainCamera();

        //打开竞技场界面
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenGuanQiaUI(1.5f, new HKUIDefine.WindowType[0]);

        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.HKTransform.position = new Vector3(0, 0.5f, 0);

        //请求服务器住进去副本
        HKRequestManager.getInstance().enterZhanChang();

        HKDebug.Log("进入战场的点====" + heroEnterPoint, "g", "HKDEBUG");

        // Only z counts here. For example, a z of 33 gives |33 - 35| = 2, which is under 5, so the
        // hero is born at door 1 and faces door 2. The default z of 0 gives 35, so the else branch
        // turns the hero toward door 1.
        float distanceToFirstDoor = Mathf.Abs(heroEnterPoint.z - oneDoorBronPoint.z);

        if (distanceToFirstDoor < 5.0f)
        {
            // Only this branch writes the flag. Otherwise it keeps its value, which is false
            // because ExitScene resets it.
            IsBronInOneDoor = true;
            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.transform.LookAt(twoDoorBronPoint);
            HKDebug.Log("出生在1点", "g", "HKDEBUG");
        }
        else
        {
            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.transform.LookAt(oneDoorBronPoint);
            HKDebug.Log("出生在2点", "g", "HKDEBUG");
        }

        setCamera();

        HKSingletonMonoBehaviour<HKGuanQiaPlay>.GetInstance().LordGuanQia(10001);

        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.LeiTaiSaiFunBenWindow, false);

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
        // Besides the follow distance and height, the camera's local position and rotation are set
        // directly, before the target is assigned.
        follow2.distance = 8.12f;
        follow2.height = 6.69f;
        follow2.transform.localPosition = new Vector3(3.220281f, 9.528059f, 40.21943f);
        follow2.transform.localEulerAngles = new Vector3(39.48483f, -130f, -1.106221f);
        HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetSmoothFollow().target = followObject2;

    }

    /// <summary>
    /// 退出场景时做所需处理
    /// </summary>
    public override void ExitScene()
    {
        isRobot = false;
        IsBronInOneDoor = false;
        // The robot object is destroyed and the static cleared, so a later visit does not find the
        // old sprite.
        if (targetSprite != null)
        {
            UnityEngine.Object.Destroy(targetSprite.gameObject);
            targetSprite = null;
        }
        //父类方法
        base.ExitScene();
    }

}
