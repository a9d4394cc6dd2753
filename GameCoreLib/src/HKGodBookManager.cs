/*
 * Asks the UI service, resolved through CatLib's App.Make, for the god-book window, and if a
 * window is returned, tells it to refresh its ShouJi button.
 */
using UnityEngine;
using GameCoreLib;
using CatLib;

public class HKGodBookManager : HKSingletonMonoBehaviour<HKGodBookManager>
{

	//===================================================================================================== Method

    private void RefreshShouJiButton()
    {
        //图鉴界面可能已经开启
        HKGodBookWindow _window = App.Make<UI>().Get<HKGodBookWindow>(HKUIDefine.WindowType.GodBookWindow);
        if (null != _window)
        {
            _window.SetShouJiButton();
        }
    }
}
