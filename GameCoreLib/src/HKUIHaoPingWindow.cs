/*
 * Modal window with a description label and two buttons sharing one click handler: the back button
 * closes this window through the UI manager, and the other calls the SDK helper's
 * FiveStartsActivity with 0.
 */
using UnityEngine;
using GameCoreLib;

[HKUITypeDefineAttribute(WindowType = HKUIDefine.WindowType.HaoPingWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKUIHaoPingWindow : HKUIWindowBase {


    public UILabel DesLabel;
    public UIButton backBtn;
    public UIButton PingJiaBtn;

    private void Awake()
    {
        EventDelegate.Add(backBtn.onClick, BtnClick);
        EventDelegate.Add(PingJiaBtn.onClick, BtnClick);
    }

    void BtnClick()
    {
        // The button whose onClick is firing, compared by reference to pick the action.
        var uiButton = UIButton.current;

        if(uiButton == backBtn)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.HaoPingWindow, true);
        }
        else if (uiButton == PingJiaBtn)
        {
            HKSingletonInst<HKSDKUtils>.GetInstance().FiveStartsActivity(0);
        }

    }
    public override void OnOpen()
    {
        base.OnOpen();
        Refersh();
    }
    void Refersh()
    {
        
    }
}
