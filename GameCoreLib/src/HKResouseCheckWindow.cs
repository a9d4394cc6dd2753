using System;
using GameCoreLib;

/// <summary>
/// The window shown while resources are checked at start. It can ask the player to accept the
/// play-time (anti-addiction) notice. The build holds every resource, so the check finds nothing
/// to download and ends on the window's first frame, which moves the app flow on to the resource
/// update state.
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.ResouseCheckWindow, LayerType = WindowLayerType.PrimaryWindow)]
public class HKResouseCheckWindow : HKUIWindowBase
{
    public UIButton fangChengMiConfirmBtn;

    private Action onFangChengMiConfirm;

    private bool checkDone;

    private void Awake()
    {
        if (null != fangChengMiConfirmBtn)
        {
            EventDelegate.Add(fangChengMiConfirmBtn.onClick, OnFangChengMiConfirm);
        }
    }

    public override void OnOpen()
    {
        base.OnOpen();
        checkDone = false;
    }

    private void Update()
    {
        if (checkDone)
        {
            return;
        }
        checkDone = true;
        HKAppMain.ChagneToAppSatate(typeof(HKAppStateResUpdate));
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
