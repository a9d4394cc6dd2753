using UnityEngine;
using Xunit;

// A Player run as a player takes it (J023, J025, J012): the windows the Player hands in, reached by
// the host's clicks through the running game.
[Collection("data")]
public class PlayerRunTests
{
    private static HKUIManager UI
    {
        get { return HKSingletonMonoBehaviour<HKUIManager>.GetInstance(); }
    }

    private static void Click(Component _c)
    {
        UICamera.Notify(_c.gameObject, "OnClick", null);
    }

    [Fact]
    public void J025_TheMenusMallButtonOpensTheMall()
    {
        RunningGame.InCity();
        HKMenuWindow menu = UI.GetWindow<HKMenuWindow>(HKUIDefine.WindowType.MenuWindow);
        Assert.False(UI.IsOpen(HKUIDefine.WindowType.MallWindow));

        Click(menu.btnMall);
        Link.Frames(2);

        Assert.True(UI.IsOpen(HKUIDefine.WindowType.MallWindow));
        UI.CloseWindow(HKUIDefine.WindowType.MallWindow);
    }
}
