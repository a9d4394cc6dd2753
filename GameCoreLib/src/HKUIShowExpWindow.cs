/*
 * Tips-layer window that shows the hero's level and experience, then fades out and closes itself.
 * OnOpen fills the label, sets full opacity and starts two vp_Timer callbacks: at 5 seconds a
 * one-second fade to zero, and at 6 seconds a close through the UI manager. OnClose hides the
 * widget, stops any running fade and cancels both timers.
 */
using UnityEngine;
using GameCoreLib;

[HKUITypeDefineAttribute(WindowType = HKUIDefine.WindowType.ShowExpWindow, LayerType = WindowLayerType.Tips)]
public class HKUIShowExpWindow : HKUIWindowBase, HKGuideCommpant
{
    public UIWidget obj;
    public UILabel labelExp;

    private vp_Timer.Handle timerClose;
    private vp_Timer.Handle timerCloseWin;

    /// <summary>
    /// Adds a TweenAlpha to obj on first access, so the getter always returns one.
    /// </summary>
    TweenAlpha alpha
    {
        get
        {
            if(null == obj.gameObject.GetComponent<TweenAlpha>())
            {
                obj.gameObject.AddComponent<TweenAlpha>();
            }
            return obj.gameObject.GetComponent<TweenAlpha>();
        }
    }


    public override void OnOpen()
    {
        base.OnOpen();
        SetExp();
        ChangeObj(true);
        timerClose = new vp_Timer.Handle();
        vp_Timer.In(5, delegate ()
        {
            // Fades to alpha 0 over 1 second, finishing as the 6-second close fires.
            TweenAlpha.Begin(obj.gameObject, 1, 0);
            
        }, timerClose);
        timerCloseWin = new vp_Timer.Handle();
        vp_Timer.In(6, delegate ()
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.ShowExpWindow, true);
        }, timerCloseWin);

    }

    void SetExp()
    {
        var data = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data;
        // For example, level 3 with 40 of 100 experience gives "Lv.3  EXP:40/100".
        labelExp.text = string.Format("Lv.{0}  EXP:{1}/{2}", data.level, data.curr_exp, data.next_level_exp);
    }

    void ChangeObj(bool b)
    {
        obj.alpha = b ? 1 : 0;
    }
    public override void OnClose()
    {
        base.OnClose();
        ChangeObj(false);
        if(null != obj.gameObject.GetComponent<TweenAlpha>())
        {
            obj.gameObject.GetComponent<TweenAlpha>().enabled = false;
        }

        if(timerClose != null)
        {
            timerClose.Cancel();
        }

        if(timerCloseWin != null)
        {
            timerCloseWin.Cancel();
        }
    }

    public void GuideClear()
    {

    }
    public void GuideProgress(HKGuideBaseData _baseData)
    {
        
    }
}
