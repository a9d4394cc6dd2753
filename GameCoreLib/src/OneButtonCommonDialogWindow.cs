/*
 * A one-button modal dialog: closeWindow runs the optional callback with callBackParam and then
 * closes the dialog through the UI manager. When hideJoy is set, enabling the dialog closes the
 * joystick panel and disabling it reopens it.
 */
using GameCoreLib;
using System;
using UnityEngine;
using XLua;
using Object = UnityEngine.Object;




[HKUITypeDefine(WindowType=HKUIDefine.WindowType.OneButtonCommonDialogWindow,LayerType=WindowLayerType.ModalWindow)]
[Hotfix]
public class OneButtonCommonDialogWindow : HKUIWindowBase {
    public bool hideJoy = false;//隐藏摇杆

    public UILabel txt;
    public System.Action<object> callback;
    public object callBackParam;

    public void closeWindow() {
        if (null != callback)
        {
            callback(callBackParam);
        }
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.OneButtonCommonDialogWindow,true);
    }

    private void OnEnable()
    {
        if (hideJoy)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(
                                                                            HKUIDefine.WindowType.JoyPanel, true);
              
        }
    }

    private void OnDisable()
    {
        if (hideJoy) {

            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(
                HKUIDefine.WindowType.JoyPanel, false);

        }
        // Reset on every disable, so hideJoy has to be set again before each showing.
        hideJoy = false;
    }
}
