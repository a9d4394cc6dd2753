using System;
using CatLib;
using ElnoDex;
using GameCoreLib;
using UnityEngine;
using Xunit;

// J008 window management: a window opens by its WindowType alone (the UI service finds its class
// by [HKUITypeDefine] and puts a placeholder view of it under its layer), runs OnOpen, shows in
// IsOpen and closes again; a click on one of its buttons reaches its handler.
[Collection("Engine")]
public class UIWindowTests
{
    /// <summary>
    /// Starts the framework as the HKFramework prefab does (the CatLib application with every
    /// [HKSingletonTag] service, the UI service among them) and runs its first frame.
    /// </summary>
    private static GameCoreLib.UI StartFramework()
    {
        PlayerLoop.Reset();
        new GameObject("HKFramework").AddComponent<HKFramework>();
        PlayerLoop.Frame(0.02f);
        return App.Make<GameCoreLib.UI>();
    }

    [Fact]
    public void LoadingWindowOpensFromItsTypeFollowsProgressAndCloses()
    {
        GameCoreLib.UI ui = StartFramework();
        bool finished = false;

        HKLordWindow window = ui.Open<HKLordWindow>(HKUIDefine.WindowType.Lord);
        window.Init(() => finished = true, "Loading", null, null);
        App.Make<IEventComponent>().SendGlobleEvent("loading_update_progress", 0.5f);

        Assert.True(ui.IsOpen(HKUIDefine.WindowType.Lord));
        Assert.True(window.gameObject.activeInHierarchy);
        Assert.Equal(WindowLayerType.Tips, window.LayerType);
        Assert.Equal(0.5f, window.ProgressBar.value);
        Assert.False(finished);

        App.Make<IEventComponent>().SendGlobleEvent("loading_update_progress", 1f);
        Assert.True(finished);

        ui.Close(HKUIDefine.WindowType.Lord, true);
        Assert.False(ui.IsOpen(HKUIDefine.WindowType.Lord));
        Assert.False(window.gameObject.activeSelf);
    }

    [Fact]
    public void AClosedLoadingWindowNoLongerFollowsProgress()
    {
        GameCoreLib.UI ui = StartFramework();
        HKLordWindow window = ui.Open<HKLordWindow>(HKUIDefine.WindowType.Lord);
        App.Make<IEventComponent>().SendGlobleEvent("loading_update_progress", 0.25f);

        ui.Close(HKUIDefine.WindowType.Lord, true);
        App.Make<IEventComponent>().SendGlobleEvent("loading_update_progress", 0.75f);

        Assert.Equal(0.25f, window.ProgressBar.value);
    }

    [Fact]
    public void OpeningAgainReusesTheOneInstance()
    {
        GameCoreLib.UI ui = StartFramework();

        HKLordWindow first = ui.Open<HKLordWindow>(HKUIDefine.WindowType.Lord);
        HKLordWindow second = ui.Open<HKLordWindow>(HKUIDefine.WindowType.Lord);

        Assert.Same(first, second);
        Assert.Same(first, ui.Get<HKLordWindow>(HKUIDefine.WindowType.Lord));
    }

    [Fact]
    public void ATypeWithoutAWindowClassOpensNothing()
    {
        GameCoreLib.UI ui = StartFramework();

        Assert.Null(ui.Open<HKUIWindowBase>(HKUIDefine.WindowType.None));
        Assert.False(ui.IsOpen(HKUIDefine.WindowType.None));
    }

    [Fact]
    public void ClickOnTheNoticeButtonReachesItsHandler()
    {
        GameCoreLib.UI ui = StartFramework();
        int confirmed = 0;
        HKResouseCheckWindow window = ui.Open<HKResouseCheckWindow>(HKUIDefine.WindowType.ResouseCheckWindow);
        window.SetFangChengMi(() => confirmed++);
        Assert.True(window.fangChengMiConfirmBtn.gameObject.activeSelf);

        UICamera.Notify(window.fangChengMiConfirmBtn.gameObject, "OnClick", null);
        UICamera.Notify(window.fangChengMiConfirmBtn.gameObject, "OnClick", null);

        Assert.Equal(1, confirmed);
        Assert.False(window.fangChengMiConfirmBtn.gameObject.activeSelf);
    }
}
