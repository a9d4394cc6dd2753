/*
 * A modal dialog that asks the player to confirm spending diamonds. All three buttons share one
 * click handler, which tells them apart by UIButton.current. Confirm and Cancel pass true or
 * false, together with callBackParam, to the caller's callback. When isShowTexiao is set,
 * confirming only hides AllUI and leaves the window open, so the caller can later call
 * CanShowSuccessTexiao to play the success effect. OnOpen shows AllUI again and hides useSuccess,
 * so a reopened window starts back at the prompt.
 */
using GameCoreLib;
using UnityEngine;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.CommonTipUseDiamondWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKCommonTipUseDiamondWindow : HKUIWindowBase
{
    public UIButton backBtn;
    public UILabel Des;
    public UILabel Price;

    public UIButton SureBtn;
    public UIButton CancelBtn;

    public GameObject AllUI;
    public ParticleSystem successPar;
    public System.Action<bool, object> callback;
    public object callBackParam;
    //是否展示点击确认按钮后的特效，主要控制特效什么时候出现
    public bool isShowTexiao;
    public GameObject useSuccess;

    void Awake()
    {
        EventDelegate.Add(backBtn.onClick, BtnClick);
        EventDelegate.Add(SureBtn.onClick, BtnClick);
        EventDelegate.Add(CancelBtn.onClick, BtnClick);
    }

    public override void OnOpen()
    {
        base.OnOpen();
        AllUI.gameObject.SetActive(true);
        useSuccess.SetActive(false);
    }

    void BtnClick()
    {
        UIButton btn = UIButton.current;

        if (btn == backBtn)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.CommonTipUseDiamondWindow, true);
        }
        else if (btn == SureBtn)
        {
            // With no callback set, Confirm does nothing and the window stays open.
            if (callback != null)
            {
                callback(true, callBackParam);
                if (isShowTexiao)
                {
                    AllUI.SetActive(false);
                }
                else
                {
                    HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.CommonTipUseDiamondWindow, true);
                }
            }
        }
        else if (btn == CancelBtn)
        {
            if (callback != null)
            {
                callback(false, callBackParam);
            }
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.CommonTipUseDiamondWindow, true);
        }
    }

    public void CanShowSuccessTexiao()
    {
        AllUI.SetActive(false);
        useSuccess.SetActive(true);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(successPar, true, false);
        // The close waits 0.5 seconds on vp_Timer, giving the success effect time to show before
        // the window goes away.
        vp_Timer.In(0.5f, () =>
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.CommonTipUseDiamondWindow, true);
        });
    }
}
