/*
 * Modal window that plays a particle effect and shows a message when ShowCommonUpLevelTip is
 * called. A vp_Timer closes the window through HKUIManager one second later. Closing cancels any
 * pending timer.
 */
using UnityEngine;
using GameCoreLib;
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.CommonUpLevelEffect, LayerType = WindowLayerType.ModalWindow)]
public class HKUICommonUpLevelEffect : HKUIWindowBase
{
    public UILabel labelCommonUpLevel;
    public ParticleSystem commonUpLevelEffect;
    private vp_Timer.Handle timerCommUpLevelEffect;
    public HKUICommonUpLevelEffect()
    {
    }
    public override void OnOpen()
    {
        base.OnOpen();
    }
    public override void OnClose()
    {
        base.OnClose();
        this.TimerUpLevelEffectClose();
    }
    public void ShowCommonUpLevelTip(string _msg)
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(this.commonUpLevelEffect, false, false);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(this.commonUpLevelEffect, true, false);
        this.labelCommonUpLevel.text = _msg;
        // Cancels a countdown that is still running. Calling again within a second restarts the
        // full second instead of closing early.
        this.TimerUpLevelEffectClose();
        // A fresh handle is made on each call, so Cancel only reaches the latest timer.
        this.timerCommUpLevelEffect = new vp_Timer.Handle();
        vp_Timer.In(1f, new vp_Timer.Callback(() => this.HideCommonUpLevelMsg()), this.timerCommUpLevelEffect);
    }
    public void HideCommonUpLevelMsg()
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.CommonUpLevelEffect, true);
    }
    /// <summary>
    /// Does nothing before any tip has been shown, because no handle exists yet.
    /// </summary>
    private void TimerUpLevelEffectClose()
    {
        if(this.timerCommUpLevelEffect == null)
        {
                return;
        }
        
        this.timerCommUpLevelEffect.Cancel();
    }

}
