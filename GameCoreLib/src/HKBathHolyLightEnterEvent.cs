/*
 * Tracks the hero crossing the hot-spring trigger volume, sending the hero's position and then an
 * enter (1) or exit (0) flag to the server on each crossing. Its static helpers decide whether the
 * hot-spring reward window should open: EnterShow opens it when the module is unlocked, the reward
 * is unfinished and the window isn't already open, while CanShowBathHolyWindow checks the hero's
 * distance from the main-city effect.
 */
using UnityEngine;
using XLua;

[Hotfix]
public class HKBathHolyLightEnterEvent : MonoBehaviour
{
    private void OnTriggerEnter(Collider _other)
    {
        HKSpriteL data = _other.gameObject.GetComponent<HKSpriteL>();
        // Only the local hero's own crossings are reported, and other sprites passing through are
        // ignored.
        if (null != data && data.LocalId == HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.LocalId)
        {
            HKDebug.Log("Hero enter ");

            SendCurrPosToServer();

            HKRequestManager.getInstance().RequestBathHolyMeEnter(1);
        }
    }

    private void OnTriggerExit(Collider _other)
    {
        HKSpriteL data = _other.gameObject.GetComponent<HKSpriteL>();
        // Unity's bool conversion on the component also treats a destroyed component as absent.
        if (data && data.LocalId == HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.LocalId)
        {
            HKDebug.Log("Hero exit ");

            SendCurrPosToServer();

            HKRequestManager.getInstance().RequestBathHolyMeEnter(0);
        }
    }

    private void SendCurrPosToServer()
    {
        HKDebug.Log(" bath holy send pos ---- > " + HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.HKTransform.position);

        HKRequestManager.getInstance().reqMianCityPointInfo(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.HKTransform.position);
    }

    /// <summary>
    /// 显示温泉领取面板
    /// </summary>
    public static void EnterShow()
    {
        if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.BathHolyLight))
        {
            return;
        }

        if (!HKSingletonMonoBehaviour<HKBathHolyLightDataManager>.GetInstance().HasFinished  &&  !HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.BathHolyLightWindow))
        {
            HKUIBathHolyLightWindow uibathlight = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKUIBathHolyLightWindow>(HKUIDefine.WindowType.BathHolyLightWindow, false);
        }
    }
    /// <summary>
    /// 初始化时需要计算一次
    /// </summary>
    public static bool CanShowBathHolyWindow()
    {
        if (HKSingletonMonoBehaviour<HKBathHolyLightDataManager>.GetInstance().HasBathHolyLightActivityOpen) {

            // Requires the main-city scene, the spawned hot-spring effect and an existing hero;
            // otherwise the result is false.
            if (HKToolsUtil.GetCurrentSceneNameByRuntime() == "HKScene_MainCity" && null != HKScene_MainCity.BathHolyLightFX && null != HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero)
            {
                float dist = Vector3.Distance(HKScene_MainCity.BathHolyLightFX.transform.position,
                    HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.HKTransform.position);

                // Strict less-than, so a hero exactly at sgmy_radius counts as outside.
                if (dist < HKGameParam.sgmy_radius)
                {
                    return true;
                }
            }
        }

        return false;
    }

    public static void UpgradeEnterBathHoly()
    {
    }   
}
