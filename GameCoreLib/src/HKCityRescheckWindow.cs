/*
 * Modal window with a label and a progress bar, both updated through OnUpdate. Opening it passes a
 * list holding only this window type to closeAllWindow, opens HKUIPadBackWindow and zeroes the
 * bar. Closing it removes the JoyPanel ban and reopens the city main UI.
 */
using UnityEngine;

using System.Collections.Generic;

using GameCoreLib;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.CityRecheckWindow,LayerType=WindowLayerType.ModalWindow)]
public class HKCityRescheckWindow : HKUIWindowBase
{

    public UILabel Info;

    public UIProgressBar ProgressBar;

    public void OnUpdate(string _info,float _value)
    {
        if (this.Info != null)
        {
            this.Info.text = _info;
        }
        if (ProgressBar != null)
        {
            // The value is clamped into 0..1, so 1.3 becomes 1 and -0.2 becomes 0; the label is
            // set even when the bar is missing.
            if (_value > 1)
            {
                _value = 1;
            }
            if(_value < 0)
            {
                _value = 0;
            }
            ProgressBar.value = _value;
        }
    }


    /// <summary>
    /// 虚方法 当window被打开时被调用
    /// </summary>
    public override void OnOpen()
    {
        var tmpHKUIManager = HKUIManager.GetInstance();
        List<HKUIDefine.WindowType> tmpHKUIManagerAllowOpen = new List<HKUIDefine.WindowType>();
        tmpHKUIManagerAllowOpen.Add(HKUIDefine.WindowType.CityRecheckWindow);
        tmpHKUIManager.closeAllWindow(tmpHKUIManagerAllowOpen);
        HKUIPadBackWindow.Open();
        if (ProgressBar != null)
        {
            ProgressBar.value = 0;
        }
    }

    /// <summary>
    /// 虚方法 当window被关闭时被调用
    /// </summary>
    public override void OnClose()
    {
        HKUIManager.GetInstance().RemoveBanWindow(HKUIDefine.WindowType.JoyPanel);
        HKUIManager.GetInstance().OpenCityMainUI(0.1f);
    }
}
