/*
 * Singleton that chooses an animator controller asset by character occupation and by city or
 * non-city scene, then loads it through the resource loader as a controller bundle. Each lookup
 * maps three occupations to fixed asset names and falls back to a default name for any other
 * value. GetControllerByControllerName turns a city controller name into its non-city counterpart
 * and prefers a pooled controller over a new load.
 */
using System;
using UnityEngine;
using XLua;

/// <summary>
/// 动画控制器manager
/// </summary>

public class HKAniControllerManager : HKSingletonMonoBehaviour<HKAniControllerManager> 
{
    /// <summary>
    /// 获取登录界面动画控制器
    /// </summary>
    public UnityEngine.Object GetLoginControllerByOcc(int palyerocc)
    {
        string filename = "CH_H001_Man";
        string controllerpath = string.Empty;
        controllerpath = "HKAnimatorController/HKAnimatorControllerMainCity";
        // Any other occupation keeps the default name but still loads from the city folder.
        if (palyerocc == (int)ACT_OCCUPATION.AO_ADVENTURER)
        {
            filename = "CH_H001_ManLogin";
        }
        else if (palyerocc == (int)ACT_OCCUPATION.AO_RANGER)
        {
            filename = "CH_H002_Suit01Login";
        }
        else if (palyerocc == (int)ACT_OCCUPATION.AO_MAGICIAN)
        {
            filename = "CH_H003_MoWuLogin";
        }
        

        return HKResLoad.GetInstance().Load(filename, false, AssetBundleType.Controller, controllerpath, false);
    }

    /// <summary>
    /// 根据是否是主城或者副本,获取动画控制器
    /// </summary>
    public UnityEngine.Object GetActOrMainCityControllerByOcc(bool isincity)
    {
        string filename = "CH_H001_Man";
        string controllerpath = string.Empty;
        // The folder depends only on isincity, and the default name is the same for both, so an
        // unknown occupation loads that name from whichever folder was chosen.
        if (isincity)
        {
            controllerpath = "HKAnimatorController/HKAnimatorControllerMainCity";
        }
        else
        {
            controllerpath = "HKAnimatorController";
        }
        // Reads the occupation from the current hero on each comparison; the overload below takes
        // it as an argument instead.
        if (HKSpriteManager.GetInstance().Hero.Data.occupation == (int)ACT_OCCUPATION.AO_ADVENTURER)
        {
            if (isincity)
            {
                filename = "CH_H001_ManMainCity";
            }
            else
            {
                filename = "CH_H001_Man";
            }
        }
        else if (HKSpriteManager.GetInstance().Hero.Data.occupation == (int)ACT_OCCUPATION.AO_RANGER)
        {
            if (isincity)
            {
                filename = "CH_H002_Suit01MainCity";
            }
            else
            {
                filename = "CH_H002_Suit01";
            }
        }
        else if (HKSpriteManager.GetInstance().Hero.Data.occupation == (int)ACT_OCCUPATION.AO_MAGICIAN)
        {
            if (isincity)
            {
                filename = "CH_H003_MoWuMainCity";
            }
            else
            {
                filename = "CH_H003_MoWu";
            }
        }

        return HKResLoad.GetInstance().Load(filename, false, AssetBundleType.Controller, controllerpath, false);
    }
    /// <summary>
    /// Same mapping as the overload above, with the occupation supplied by the caller.
    /// </summary>
    public UnityEngine.Object GetActOrMainCityControllerByOcc(bool isincity,int occid)
    {
        string filename = "CH_H001_Man";
        string controllerpath = string.Empty;
        if (isincity)
        {
            controllerpath = "HKAnimatorController/HKAnimatorControllerMainCity";
        }
        else
        {
            controllerpath = "HKAnimatorController";
        }
        if (occid == (int)ACT_OCCUPATION.AO_ADVENTURER)
        {
            if (isincity)
            {
                filename = "CH_H001_ManMainCity";
            }
            else
            {
                filename = "CH_H001_Man";
            }
        }
        else if (occid == (int)ACT_OCCUPATION.AO_RANGER)
        {
            if (isincity)
            {
                filename = "CH_H002_Suit01MainCity";
            }
            else
            {
                filename = "CH_H002_Suit01";
            }
        }
        else if (occid == (int)ACT_OCCUPATION.AO_MAGICIAN)
        {
            if (isincity)
            {
                filename = "CH_H003_MoWuMainCity";
            }
            else
            {
                filename = "CH_H003_MoWu";
            }
        }

        return HKResLoad.GetInstance().Load(filename, false, AssetBundleType.Controller, controllerpath, false);
    }

    /// <summary>
    /// Names without "MainCity" return null, which the log treats as controllers that already hold
    /// every action.
    /// </summary>
    public UnityEngine.Object GetControllerByControllerName(string controllername)
    {
        UnityEngine.Object temp = null;
        if (!controllername.Contains("MainCity"))
        {
            HKDebug.Log("佣兵/怪物/NPC 已经是全动作控制器了,不需要替换", "g", "HKDEBUG");
            return temp;
        }
        //需要替换的
        string repname = controllername.Replace("MainCity", string.Empty);
        string controllerpath = string.Empty;
        controllerpath = "HKAnimatorController";
        temp =HKSingletonMonoBehaviour<HKInstancePool>.GetInstance().GetControllerByName(repname);
        // Loads from the general controller folder only when the instance pool has no controller
        // of that name.
        if (temp == null)
        {
            temp = HKResLoad.GetInstance().Load(repname, false, AssetBundleType.Controller, controllerpath, false);
        }
        return temp;

    }
}
