/*
 * Stage logic for C5S5. Entering logs a debug line and leaving only runs the base. Camera setup
 * raises the far clip plane to 2000 and places the camera at a fixed position and world rotation.
 */
using UnityEngine;
using Object = UnityEngine.Object;

public class HKInstance_C5S5 : HKInstance_Base
{
    public HKInstance_C5S5(string _sceneName) : base(_sceneName)
    {
    }

    public override void EnterInstanceEvent()
    {
        base.EnterInstanceEvent();
        HKDebug.Log(" C5S5 的逻辑加载脚本 ", "g", "HKDEBUG");
    }

    public override void ExitInstanceEvent()
    {
        base.ExitInstanceEvent();
    }

    public override void MainCameraExecute(Camera _mainCamera)
    {
        base.MainCameraExecute(_mainCamera);
        HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetMainCamera().farClipPlane = 2000f;
        HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetMainCameraGameObject().transform.position = new Vector3(629.8353f, -92.85245f, 211.009f);
        // Sets world eulerAngles rather than local ones, so the rotation holds whatever the
        // camera's parent is.
        HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetMainCameraGameObject().transform.eulerAngles = new Vector3(-18.84274f, -114.1304f, 0);
    }
}
