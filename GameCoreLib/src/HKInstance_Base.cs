/*
 * Holds a scene name and offers virtual hooks for entering, leaving and main-camera work that each
 * scene overrides; the default enter and exit hooks only log the stored name.
 */
using System;
using UnityEngine;

/// <summary>
/// 副本沉浸体验基础类.
/// 这里说明一下，所谓的基础类，就是所有的场景基本都会使用的到功能。其中MainCameraExecute()等方法是虚方法。
/// 然后所有的场景都有不同处。
/// 标记为虚方法，可以让各个场景重载此方法。
/// </summary>
public class HKInstance_Base
{
    /// <summary>
    /// Set only by the constructor and read by the enter and exit log lines.
    /// </summary>
    public String sceneName;
    public HKInstance_Base(String _sceneName)
    {
        sceneName = _sceneName;
    }

    //进入副本
    public virtual void EnterInstanceEvent()
    {
        Debug.Log("Enter Scene Name = " + sceneName);
    }

    /// <summary>
    /// 退出副本.
    /// </summary>
    public virtual void ExitInstanceEvent()
    {
        Debug.Log("Exit Scene Name = " + sceneName);
    }

    //主摄像机做特效
    public virtual void MainCameraExecute(Camera _mainCamera)
    {
    }
}
