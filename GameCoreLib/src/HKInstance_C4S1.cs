/*
 * Places the main camera at one fixed position and rotation whenever this scene's main-camera hook
 * runs.
 */
using System;
using UnityEngine;

/// <summary>
/// 4章搜集武器副本(英雄营)
/// </summary>
public class HKInstance_C4S1 : HKInstance_Base
{
    public HKInstance_C4S1(String _sceneName) : base(_sceneName)
    {
    }

    //重置主摄像机
    public override void MainCameraExecute(Camera _mainCamera)
    {
        base.MainCameraExecute(_mainCamera);
        // Moves the camera returned by the camera manager; the _mainCamera argument only reaches
        // the empty base hook.
        HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetMainCameraGameObject().transform.position = new Vector3(154.1202f, 102.2537f, 121.4969f);
        HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetMainCameraGameObject().transform.localEulerAngles = new Vector3(30.96375f, -160f, 0.0f);
    }
} // class 
