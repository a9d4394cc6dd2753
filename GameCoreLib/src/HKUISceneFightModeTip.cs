/*
 * Plays a short timed banner announcing the fight rule of the current scene, then closes itself.
 * OnOpen hides the content, and after one second shows it and calls SetData. SetData starts the
 * scale tween and schedules three more timers: the label text at 0.5 s, MoveEffect at 2 s and
 * closing the window at 3 s. Measured from opening, the label appears at 1.5 s, the glow effects
 * start at 3 s and the window closes at 4 s. Each vp_Timer handle is kept in a field so that
 * OnClose and a re-open can cancel pending callbacks.
 */
using GameCoreLib;
using UnityEngine;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.SceneFightModeTip, LayerType = WindowLayerType.Tips)]
public class HKUISceneFightModeTip : HKUIWindowBase
{
    public GameObject obj;
    public TweenScale tween;
    public UILabel labelFightMode;
    public HKUINativeComponent effect1;
    public HKUINativeComponent effect2;

    public override void OnOpen()
    {
        base.OnOpen();
        obj.SetActive(false);
        // Cancelling first means that a re-open before the delay elapses leaves only one pending
        // show callback.
        CloseOpenTimer();
        vpTimerOpenWinTime = new vp_Timer.Handle();
        vp_Timer.In(1, () =>
        {
            obj.SetActive(true);
            SetData();
        }, vpTimerOpenWinTime);
    }


    public override void OnClose()
    {
        base.OnClose();
        CloseOpenTimer();
        CloseVpTimer();
    }

    private void SetData()
    {
        // The label stays hidden until its timer fires, so the text appears only after the tween
        // has run for half a second.
        labelFightMode.gameObject.SetActive(false);
        tween.ResetToBeginning();
        tween.PlayForward();
        // Cancels the timers from a previous run so that their stale callbacks cannot show the
        // label, start the effects or close the window early.
        CloseVpTimer();
        vpTimerOpenTime = new vp_Timer.Handle();
        vp_Timer.In(0.5f, () =>
        {
            labelFightMode.text = GetFightModeStr();
            labelFightMode.gameObject.SetActive(true);
        }, vpTimerOpenTime);
        float closeTime = 2;
        float moveEffectTime = 1;
        vpTimerMoveEffectTime = new vp_Timer.Handle();
        vp_Timer.In(closeTime, () =>
        {
            MoveEffect(moveEffectTime);
        }, vpTimerMoveEffectTime);

        vpTimerCloseTime = new vp_Timer.Handle();
        // Closing waits until the effect has finished: 2 + 1 = 3 seconds after SetData.
        vp_Timer.In(closeTime + moveEffectTime, () =>
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.SceneFightModeTip, true);
        }, vpTimerCloseTime);
    }


    /// <summary>
    /// Scene checks take priority over the hero's own mode. Only outside the listed scenes does the
    /// hero's fightMode pick the title: Peace gives title 2, Union gives title 3, and Kill or any
    /// other mode gives title 1.
    /// </summary>
    private string GetFightModeStr()
    {
        if (CommonTools.IsInSceneRuins())
        {
            HKRuinsDefine.RuinsFightMode _fightModel = HKSingletonMonoBehaviour<HKRuinsDataManager>.GetInstance().GetCurrFightMode();
            if (_fightModel == HKRuinsDefine.RuinsFightMode.Camp)
            {
               return HKI18NDefine.SceneFightModeTitle2;
            }
            else
            {
               return HKI18NDefine.SceneFightModeTitle1;
            }
        }
        else if(CommonTools.IsInSceneRuinsGuide())
        {
            return HKI18NDefine.SceneFightModeTitle1;
        }
        else if(CommonTools.IsInRift() || CommonTools.IsInRiftNoble())
        {
            return HKI18NDefine.SceneFightModeTitle2;
        }
        else if (CommonTools.IsInRiftInfernal())
        {
            return HKI18NDefine.SceneFightModeTitle1;
        }

        HKFightModeDefine.FightMode _fightModel2 = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.fightMode;
        if (_fightModel2 == HKFightModeDefine.FightMode.Peace)
        {
            return HKI18NDefine.SceneFightModeTitle2;
        }
        else if(_fightModel2 == HKFightModeDefine.FightMode.Kill)
        {
            return HKI18NDefine.SceneFightModeTitle1;
        }
        else if(_fightModel2 == HKFightModeDefine.FightMode.Union)
        {
            return HKI18NDefine.SceneFightModeTitle3;
        }
        else
        {
            return HKI18NDefine.SceneFightModeTitle1;
        }
    }

    private vp_Timer.Handle vpTimerOpenWinTime;
    private vp_Timer.Handle vpTimerOpenTime;
    private vp_Timer.Handle vpTimerCloseTime;
    private void CloseVpTimer()
    {
        if(vpTimerOpenTime!=null)
        {
            vpTimerOpenTime.Cancel();
            vpTimerOpenTime = null;
        }
        if(vpTimerCloseTime!=null)
        {
            vpTimerCloseTime.Cancel();
            vpTimerCloseTime = null;
        }
        if (vpTimerMoveEffectTime != null)
        {
            vpTimerMoveEffectTime.Cancel();
            vpTimerMoveEffectTime = null;
        }
    }

    private void CloseOpenTimer()
    {
        if (vpTimerOpenWinTime != null)
        {
            vpTimerOpenWinTime.Cancel();
            vpTimerOpenWinTime = null;
        }
    }

    private vp_Timer.Handle vpTimerMoveEffectTime;
    private void MoveEffect(float moveEffectTime)
    {
        // The width of the tween object's UITexture sets the sweep distance. With a width of 400,
        // SetLocalPos is passed -200 for the left effect and +200 for the right. Each loaded
        // effect is then tweened to the opposite offset over moveEffectTime, so the two glows
        // cross.
        float _length = tween.GetComponent<UITexture>().width;
        string _path = "FX/UI/FX_UI_COM_Judian_Glow_Jy";
        GameObject effectMiddleLeft = HKSingletonMonoBehaviour<HKLoadSpriteManager>.GetInstance().LoadSpriteByFullPath(_path);
        effectMiddleLeft.transform.parent = effect1.transform;
        effectMiddleLeft.transform.localScale = Vector3.one;
        effectMiddleLeft.transform.localPosition = Vector3.zero;
        // The delegate passed here destroys the object it is given whenever the component invokes
        // it.
        effect1.SetNativeModel(effectMiddleLeft, NativeModelType.EffectModel, delegate (GameObject _o) { GameObject.Destroy(_o); })
            .SetLocalPos(new Vector3(_length / -2, 0, 0)).SetDrag(false);

        GameObject effectMiddleRight = HKSingletonMonoBehaviour<HKLoadSpriteManager>.GetInstance().LoadSpriteByFullPath(_path);
        effectMiddleRight.transform.parent = effect2.transform;
        effectMiddleRight.transform.localScale = Vector3.one;
        effectMiddleRight.transform.localPosition = Vector3.zero;
        effect2.SetNativeModel(effectMiddleRight, NativeModelType.EffectModel, delegate (GameObject _o) { GameObject.Destroy(_o); })
            .SetLocalPos(new Vector3(_length / 2, 0, 0)).SetDrag(false);

        iTween.MoveTo(effectMiddleLeft.gameObject, iTween.Hash("position", new Vector3(_length / 2, 0, 0), "movetopath", true, "islocal", true, "time", moveEffectTime));
        iTween.MoveTo(effectMiddleRight.gameObject, iTween.Hash("position", new Vector3(_length / -2, 0, 0), "movetopath", true, "islocal", true, "time", moveEffectTime));
    }
}
