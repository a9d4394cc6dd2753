/*
 * One test opens the fail window in the city and clicks its close button. It checks that the
 * request carries the hero's position, a zero byte and the world boss window type. The named
 * window stays shut until the server's reply comes, then opens in the main city scene.
 */
using UnityEngine;
using Xunit;

// The numbered events (HKEventSystem) that the jobs broadcast reach the classes that act on them
// (the exploration hub's cards, 1133: ArenaTests).
[Collection("data")]
public class NumberedEventTests
{
    private static HKUIManager Manager
    {
        get { return HKSingletonMonoBehaviour<HKUIManager>.GetInstance(); }
    }

    [Fact]
    public void LeavingForTheCityTellsTheServerAndOpensTheNamedWindowThere()
    {
        RunningGame.InCity();
        Link.Connect();
        Link.Clear();
        // The position is read before the click so it can be compared with the three floats the
        // request sends.
        Vector3 at = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.HKTransform.position;
        HKDarkTowerFailWindow fail = Manager.OpenWindow<HKDarkTowerFailWindow>(HKUIDefine.WindowType.DarkTowerFailWindow);

        UICamera.Notify(fail.CloseGo, "OnClick", null);

        Link.Request back = Link.Expect(101105);
        Assert.Equal(new[] { at.x, at.y, at.z }, new[] { back.ReadFloat(), back.ReadFloat(), back.ReadFloat() });
        Assert.Equal(0, back.ReadByte());
        Assert.Equal((int)HKUIDefine.WindowType.WorldBossWindow, back.ReadInt());
        // Five frames with no reply still leave the window shut.
        Link.Frames(5);
        Assert.False(Manager.IsOpen(HKUIDefine.WindowType.WorldBossWindow));

        // Replying with the same number lets the move to the city go ahead.
        Link.Send(101105);
        Link.Frames(30);

        Assert.Equal("HKScene_MainCity", GameCoreLib.Main.currentSceneName);
        Assert.True(Manager.IsOpen(HKUIDefine.WindowType.WorldBossWindow));
        // The window is closed so the collection's next test starts without it.
        Manager.CloseWindow(HKUIDefine.WindowType.WorldBossWindow);
    }
}
