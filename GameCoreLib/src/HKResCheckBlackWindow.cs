/*
 * Shows a full-screen overlay that fades in and out through its child TweenAlpha and UISprite,
 * reached by static calls through an instance set in OnEnable. OpenBlackWindow and
 * CloseBlackWindow show or hide it with no time limit. Each SetBlackWindow overload shows it for a
 * set time and closes the joystick panel. After that time it reverses the fade, waits one second,
 * deactivates itself and reopens the joystick panel only if it was open before. GetRemainTime uses
 * the duration and start time stored by the latest SetBlackWindow call, so the static methods need
 * OnEnable to have run first.
 */
using System;
using UnityEngine;

/// <summary>
/// 黑幕窗口
/// </summary>
public class HKResCheckBlackWindow : HKUIWindowBase
{
    #region 私有变量
    /// <summary>
    /// 动画组件
    /// </summary>
    TweenAlpha tween;
    /// <summary>
    /// 背景图片
    /// </summary>
    UISprite blackUISprite;
    /// <summary>
    /// 剩余时间
    /// </summary>
    float RemainderTime;

    /// <summary>
    /// Time.time when the latest timed overlay started; paired with RemainderTime to compute the
    /// time left.
    /// </summary>
    float startTime;

    #endregion


    #region 实例变量
    /// <summary>
    /// 单例引用
    /// </summary>
    private static HKResCheckBlackWindow instance;

    #endregion

    #region 生命周期
    private void OnEnable()
    {
        // The reference is replaced each time an overlay is enabled, so the most recently enabled
        // one is the target of every static call.
        instance = this;
        tween = transform.GetComponentInChildren<TweenAlpha>();
        blackUISprite = transform.GetComponentInChildren<UISprite>();
    }
    #endregion

    #region 外部接口
    /// <summary>
    /// 获取实例(内存驻留，加速)
    /// </summary>
    /// <returns>The instance.</returns>
    public static HKResCheckBlackWindow GetInstance()
    {
        return instance;
    }
    /// <summary>
    /// 获取剩余时间
    /// </summary>
    public float GetRemainTime()
    {
        // An inactive overlay reports zero, whatever duration and start time are still stored.
        if (!instance.gameObject.activeSelf)
            return 0;
        // Example: RemainderTime 3, started at 10, now 11.5, gives 1.5; from 13 on the result is
        // negative and is clamped to 0.
        float nsTime = RemainderTime - (Time.time - startTime);
        return nsTime > 0 ? nsTime : 0;
    }


    /// <summary>
    /// 开始黑幕窗口(无限)
    /// </summary>
    public static void OpenBlackWindow()
    {
        instance.gameObject.SetActive(true);
        instance.tween.PlayForward();
    }

    /// <summary>
    /// 关闭黑幕
    /// </summary>
    public static void CloseBlackWindow()
    {
        instance.gameObject.SetActive(false);
        instance.tween.PlayReverse();
    }


    /// <summary>
    /// 开启限时黑幕
    /// </summary>
    public static void SetBlackWindow(float _time, bool _isBlack = true)
    {
        if (instance == null)
            return;
        // The joystick state is read before the panel is closed below, so the delayed callback can
        // restore it.
        bool joyEnbale = HKJoystickManager.GetInstance().isOpen();

        instance.gameObject.SetActive(true);
        // With _isBlack the sprite gets RGB 1,1,1 with zero alpha; otherwise it is white.
        if (_isBlack)
            instance.blackUISprite.color = new Color32(1, 1, 1, 0);
        else
            instance.blackUISprite.color = Color.white;
        instance.RemainderTime = _time;
        instance.startTime = Time.time;
        instance.tween.PlayForward();
        HKUIManager.GetInstance().CloseWindow(HKUIDefine.WindowType.JoyPanel, true);
        // Two stages: after _time seconds the fade reverses, then one second later the object is
        // hidden. The whole run takes _time plus one second.
        HKToolsUtil.GetInstance().DelayExecute(_time, () =>
        {
            instance.tween.PlayReverse();
            HKToolsUtil.GetInstance().DelayExecute(1.0f, () =>
            {
                instance.gameObject.SetActive(false);
                if (joyEnbale)
                {
                    HKUIManager.GetInstance().OpenWindow(HKUIDefine.WindowType.JoyPanel, false);
                }
            });
        });
    }


    public static void SetBlackWindow(float _time, Action<Action, string> _action, Action _paraAction, string _nextScene, bool _isBlack = true)
    {
        if (instance == null)
            return;
        bool joyEnbale = HKJoystickManager.GetInstance().isOpen();
        instance.gameObject.SetActive(true);
        if (_isBlack)
            instance.blackUISprite.color = new Color32(1, 1, 1, 0);
        else
            instance.blackUISprite.color = Color.white;
        instance.RemainderTime = _time;
        instance.startTime = Time.time;
        instance.tween.PlayForward();
        HKUIManager.GetInstance().CloseWindow(HKUIDefine.WindowType.JoyPanel, true);
        HKToolsUtil.GetInstance().DelayExecute(_time, () =>
        {
            instance.tween.PlayReverse();
            HKToolsUtil.GetInstance().DelayExecute(1.0f, () =>
            {
                instance.gameObject.SetActive(false);
                if (joyEnbale)
                {
                    HKUIManager.GetInstance().OpenWindow(HKUIDefine.WindowType.JoyPanel, false);
                }
                // The callback runs only after the overlay is hidden and the joystick panel
                // restored, and receives _paraAction and _nextScene.
                _action(_paraAction, _nextScene);
            });
        });
    }


    /// <summary>
    /// 开启限时黑幕
    /// </summary>
    public static void SetBlackWindow(float _time, Action _action, bool _isBlack = true)
    {
        if (instance == null)
            return;
        bool joyEnbale = HKJoystickManager.GetInstance().isOpen();

        instance.gameObject.SetActive(true);
        if (_isBlack)
            instance.blackUISprite.color = new Color32(1, 1, 1, 0);
        else
            instance.blackUISprite.color = Color.white;
        instance.RemainderTime = _time;
        instance.startTime = Time.time;
        instance.tween.PlayForward();
        HKUIManager.GetInstance().CloseWindow(HKUIDefine.WindowType.JoyPanel, true);
        HKToolsUtil.GetInstance().DelayExecute(_time, () =>
        {
            instance.tween.PlayReverse();
            HKToolsUtil.GetInstance().DelayExecute(1.0f, () =>
            {
                instance.gameObject.SetActive(false);
                if (joyEnbale)
                {
                    HKUIManager.GetInstance().OpenWindow(HKUIDefine.WindowType.JoyPanel, false);
                }
            });
            // This runs when the reverse fade starts, one second before the overlay is hidden,
            // unlike the scene overload above.
            _action();
        });
    }


    #endregion

}
