/*
 * Shows the modal result screen after a 1v1 arena match and lets the player dismiss it only after
 * a short countdown. SetData closes the fight-button window and calls ShowUI to pick the loss,
 * draw or win panel from the info's state. It then hands the info to that panel's HK1V1JiesuanItem
 * and starts the countdown when the item calls back. CountDown reschedules itself through vp_Timer
 * once a second, sharing the timer handle and the canClose flag. CloseWindow ignores clicks until
 * canClose is set, then closes this window, broadcasts event 1123 and clears the stage.
 */
using System;
using CatLib;
using UnityEngine;

[GameCoreLib.HKUITypeDefine (WindowType = HKUIDefine.WindowType.Jingjichang1V1JJiesuanWindow, LayerType = GameCoreLib.WindowLayerType.ModalWindow)]
public class HK1V1JiesuanWindow : HKUIWindowBase
{
    public GameObject winwindow;
    public GameObject failWindow;
    public GameObject pingjuWindow;
    public GameObject infowindow;
    public GameObject CloseBtn;
    public ParticleSystem m_winEffect;
    public UILabel closeTipLabel;

    private HK1V1JiesuanInfo currentInfo;

    private bool canClose;
    /// <summary>
    /// Starts as a live handle so the first CloseAutoTime call has something to cancel.
    /// </summary>
    private vp_Timer.Handle timer = new vp_Timer.Handle();

    private void Start()
    {
        // The close button is wired once here; whether a click does anything is decided by
        // canClose inside CloseWindow.
        UIEventListener.Get(CloseBtn).onClick += CloseWindow;
    }

    public void SetData(HK1V1JiesuanInfo info, Action _action = null)
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.FightButton, true);
        currentInfo = info;
        ShowUI(currentInfo.state);
        closeTipLabel.gameObject.SetActive(false);

        // Reset on every SetData, so a reopened window blocks closing until its new countdown
        // finishes; for a state other than 0, 1 or 2 no countdown starts and the flag stays false.
        canClose = false;

        if (currentInfo.state == 0 || currentInfo.state == 1)
        {
            // Loss and draw share the info panel's item, while a win uses the item on the win
            // panel itself.
            var item = infowindow.GetComponent<HK1V1JiesuanItem>();

            item.SetData(currentInfo, () =>
            {
                SetCountDown(3);
            });
        }
        else if (currentInfo.state == 2)
        {
            var item = winwindow.GetComponent<HK1V1JiesuanItem>();
            item.SetData(currentInfo, () =>
           {
               SetCountDown(3);
               
           });
            HKAudio.Play("Sound_UI_GuanQia_Victory", 1);
            // Lowers background music to 0.4 so the victory sound stands out.
            App.Make<GameCoreLib.GameSetting>().SetBGMVol_K(0.4f);
        }

        // Runs right after setup, before the countdown has finished.
        if (_action != null)
            _action();
    }

    void CountDown(int index)
    {
        // Cancels any pending tick before scheduling a new one, so only one chain of ticks runs at
        // a time.
        CloseAutoTime();
        timer = new vp_Timer.Handle();
        vp_Timer.In(1, delegate () {

            // The closure decrements the captured index; from 3 the label reads 2, then 1, and
            // after the third second it shows CloseTip2 and enables closing.
            index -= 1;
            if (index <= 0)
            {
                closeTipLabel.text = HKI18NDefine.CloseTip2;
                canClose = true;
            }
            else
            {
                closeTipLabel.text = string.Format(HKI18NDefine.CloseTip1, index);

                closeTipLabel.gameObject.SetActive(true);
                CountDown(index);
            }
        }, timer);
    }

    void SetCountDown(int index)
    {
        closeTipLabel.gameObject.SetActive(true);
        closeTipLabel.text = string.Format(HKI18NDefine.CloseTip1, index);
        // Always starts from 3 regardless of the argument, matching the 3 shown on the line above.
        CountDown(3);
    }

    void CloseAutoTime()
    {
        if (timer != null)
        {
            timer.Cancel();
            timer = null;
        }
    }

    void ShowUI(int state)
    {
        // Hides every panel first so only the ones for the current state remain visible.
        winwindow.SetActive(false);
        failWindow.SetActive(false);
        pingjuWindow.SetActive(false);
        infowindow.SetActive(false);

        switch (state)
        {
            //输
            case 0:
                failWindow.SetActive(true);
                infowindow.SetActive(true);

                break;
            //平局
            case 1:
                pingjuWindow.SetActive(true);
                infowindow.SetActive(true);
                break;
            //赢
            case 2:
                winwindow.SetActive(true);
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(m_winEffect, true, false);
                break;
            default:
                break;
        }
    }

    public override void OnOpen()
    {
        base.OnOpen();
    }

    public override void OnClose()
    {
        base.OnClose();
    }

    void CloseWindow(GameObject _gameObject)
    {
        if (!canClose) return;
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.Jingjichang1V1JJiesuanWindow, true);
        // Tells listeners through event 1123 to bring back the 1v1 match window.
        HKEventSystem.getInstance().broadcastEvent(1123, HKUIDefine.WindowType.JingJiChang1V1MathWindow);
        HKGuanQiaPlay.Instance.ClearGuanQia();

        // Stops the win effect that ShowUI started for state 2.
        if (currentInfo.state == 2)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(m_winEffect, false, false);
        }
    }
}
