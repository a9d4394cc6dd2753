using System;
using GameCoreLib;

/// <summary>
/// The window shown while resources are checked at start. It can ask the player to accept the
/// play-time (anti-addiction) notice before going on.
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.ResouseCheckWindow, LayerType = WindowLayerType.PrimaryWindow)]
public class HKResouseCheckWindow : HKUIWindowBase
{
    public UIButton fangChengMiConfirmBtn;

    private Action onFangChengMiConfirm;

    private void Awake()
    {
        if (null != fangChengMiConfirmBtn)
        {
            EventDelegate.Add(fangChengMiConfirmBtn.onClick, OnFangChengMiConfirm);
        }
    }

    /// <summary>
    /// Shows the notice; _onConfirm runs once the player accepts it.
    /// </summary>
    public void SetFangChengMi(Action _onConfirm)
    {
        onFangChengMiConfirm = _onConfirm;
        if (null != fangChengMiConfirmBtn)
        {
            fangChengMiConfirmBtn.gameObject.SetActive(true);
        }
    }

    private void OnFangChengMiConfirm()
    {
        fangChengMiConfirmBtn.gameObject.SetActive(false);
        Action callback = onFangChengMiConfirm;
        onFangChengMiConfirm = null;
        if (null != callback)
        {
            callback();
        }
    }
}
