/*
 * Modal confirm/cancel dialog that reports the choice through callback, together with
 * callBackParam. Confirm closes the dialog only when isCLoseThisWindow is set, then calls back
 * with true. Cancel calls back with false and then always closes. With hideJoy set, enabling the
 * dialog closes JoyPanel, and disabling reopens it and clears the flag. StartCountDown shows the
 * countdown unit and ticks UpdatePassTime every second; when the count runs out, the tick acts as
 * a cancel.
 */
using System;
using UnityEngine;
using GameCoreLib;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.CommonDialogWindow,LayerType = WindowLayerType.ModalWindow)]
public class HKCommonDialogWindow : HKUIWindowBase ,HKGuideCommpant
{
    public bool hideJoy = false;
	public bool isCLoseThisWindow = true;

	public UILabel cancelBtn;
	public UILabel confirmBtn;
	public UILabel title;
	public UITexture halfWoman;
	public UITexture mengBao;
	public UILabel txt;
	public Action<bool,System.Object> callback;
	public System.Object callBackParam;

    /// <summary>
    /// 倒计时单位
    /// </summary>
    public HKUIKeyValueUnit CountDownUnit;

    public HKUITweenScale tweenScale;

    public bool isCountDown = false;

    private int lastTime = 0;


	public void onConfirmClick()
	{
		HKAudioCommon.playOk();

        // Clearing the flag before closing makes any countdown tick still scheduled return instead
        // of also firing cancel.
        isCountDown = false;

		if(isCLoseThisWindow)
		{
			HKUIManager.GetInstance().CloseWindow(HKUIDefine.WindowType.CommonDialogWindow, true);
		}
		if(callback != null)
		{
			callback(true,callBackParam);
		}
	}


	public void onCancelClick()
	{
		HKAudioCommon.playCancel();

        isCountDown = false;

		if(callback != null)
		{
			callback(false,callBackParam);
		}
		HKUIManager.GetInstance().CloseWindow(HKUIDefine.WindowType.CommonDialogWindow, true);
	}


	void Start () 
	{
		// Registration runs here and again on each OnOpen, so a reused dialog registers with the
		// guide manager every time it opens.
		HKGuideManager.GetInstance().Register(this,gameObject,this.GetType().FullName);
    }
	public override void OnOpen()
	{
		base.OnOpen();
		HKGuideManager.GetInstance().Register(this,gameObject,this.GetType().FullName);


	}

	public override void OnClose()
	{
        base.OnClose();
        // Cancelling the repeating tick stops a closed dialog from counting down.
        StopTime();
	}


    private void OnEnable()
    {
        if (hideJoy)
        {
		    HKUIManager.GetInstance().CloseWindow(HKUIDefine.WindowType.JoyPanel, true);
	    }

        if (CountDownUnit != null)
        {
            CountDownUnit.gameObject.SetActive(false);
        }
    }

    private void OnDisable()
    {
        // A tick that runs after disable finds the flag cleared and does nothing.
        isCountDown = false;

        if (hideJoy)
        {
            HKUIManager.GetInstance().OpenWindow(HKUIDefine.WindowType.JoyPanel, false);
        }
        hideJoy = false;

        if (CountDownUnit != null)
        {
            CountDownUnit.gameObject.SetActive(false);
        }
    }


    //指引引导 开始
    public void GuideProgress(HKGuideBaseData _baseData)
    {
    }

    //指引引导 完成
    public void GuideClear()
    {
    }

    /// <summary>
    /// 开始倒计时
    /// </summary>
    /// <param name="_lastTime"></param>
    public void StartCountDown(int _lastTime = 3)
    {
        if (CountDownUnit != null)
        {
            CountDownUnit.gameObject.SetActive(true);
        }

        lastTime = _lastTime;
        isCountDown = true;
        // Cancelling any earlier schedule first keeps a single tick running, so calling this again
        // restarts the count instead of stacking ticks.
        StopTime();
        InvokeRepeating("UpdatePassTime", 0f, 1f);
    }

    /// <summary>
    /// 停止时间更新
    /// </summary>
    public void StopTime()
    {
        CancelInvoke("UpdatePassTime");
    }

    /// <summary>
    /// 时间更新
    /// </summary>
    private void UpdatePassTime()
    {
        if(!isCountDown)
        {
            return;
        }

        // Trace with _lastTime = 3: ticks at 0, 1, 2 and 3 seconds show 2, 1, 0 and -1. The tick
        // at 4 seconds sees -1 and cancels.
        if (lastTime < 0)
        {
            //关闭确认对话框
            this.onCancelClick();
            return;
        }

        lastTime--;
        if (CountDownUnit != null)
        {
            // 7EADB8    2FDCD6
            CountDownUnit.SetValue(string.Format("[7EADB8][2FDCD6]{0}[-] sec",lastTime));
        }
    }

}
