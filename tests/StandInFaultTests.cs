using UnityEngine;
using Xunit;

// Faults of the stand-ins that stopped first-commit code running as written: DOTween's Kill on
// a tween never made (a placeholder's serialized arrays: CombatTests' crate). Through the running game.
[Collection("data")]
public class StandInFaultTests
{
    private static HKUIManager UI
    {
        get { return HKSingletonMonoBehaviour<HKUIManager>.GetInstance(); }
    }

    [Fact]
    public void TheLuckyDrawOpensAndClosesWithoutASpin()
    {
        RunningGame.InCity();
        Link.Clear();
        HKXingYunChouJiangWindow window = UI.OpenWindow<HKXingYunChouJiangWindow>(HKUIDefine.WindowType.WAXingYunChouJiangWindow);
        Link.Frames(1);
        // The table's one step (ActivityTests' rows), whether it is the next draw's or the last drawn.
        Assert.Equal(9201, window.itemList[0].model.id);
        UI.CloseWindow(HKUIDefine.WindowType.WAXingYunChouJiangWindow);
        Link.Frames(1);
        Assert.False(UI.IsOpen(HKUIDefine.WindowType.WAXingYunChouJiangWindow));
        // Nothing was spun, so nothing tells the server a spin finished.
        Assert.False(Link.Sent(108803));
    }
}
