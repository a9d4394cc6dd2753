using GameCoreLib;
using UnityEngine;
using Xunit;

// Windows opened through the running game's HKUIManager by their WindowType alone. The window's
// view is the prefab the UI service loads from its default folder (the window path table is an
// asset this build doesn't hold); the test hands it in as the engine's Resources would.
[Collection("data")]
public class WindowTests
{
    private static HKUIManager Manager
    {
        get { return HKSingletonMonoBehaviour<HKUIManager>.GetInstance(); }
    }

    [Fact]
    public void AWindowOpensByItsTypeAndItsBackButtonClosesIt()
    {
        Assert.Contains("HKAppLoginState", RunningGame.Log);
        GameObject view = new GameObject("HKUIHaoPingWindow");
        UIButton back = NGUITools.AddChild(view, null).AddComponent<UIButton>();
        UIButton rate = NGUITools.AddChild(view, null).AddComponent<UIButton>();
        Resources.Provide("HKUI/Prefab/HKUIHaoPingWindow", view);
        HKUIHaoPingWindow prefab = view.AddComponent<HKUIHaoPingWindow>();
        prefab.backBtn = back;
        prefab.PingJiaBtn = rate;

        HKUIHaoPingWindow window = Manager.OpenWindow<HKUIHaoPingWindow>(HKUIDefine.WindowType.HaoPingWindow);

        Assert.NotSame(prefab, window);
        Assert.True(Manager.IsOpen(HKUIDefine.WindowType.HaoPingWindow));
        Assert.True(window.gameObject.activeInHierarchy);
        UICamera.Notify(window.backBtn.gameObject, "OnClick", null);
        Assert.False(Manager.IsOpen(HKUIDefine.WindowType.HaoPingWindow));
    }
}
