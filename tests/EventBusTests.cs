using UnityEngine;
using Xunit;

// One event bus: what a reply handler sends on the framework's bus (App.Make<IEventComponent>())
// reaches the windows that listen through HKUIWindowBase.OnEvent / HKEventController.
[Collection("data")]
public class EventBusTests
{
    private static HKUIManager Manager
    {
        get { return HKSingletonMonoBehaviour<HKUIManager>.GetInstance(); }
    }

    [Fact]
    public void AParsersEventReachesTheOpenWindow()
    {
        RunningGame.InCity();
        Link.Connect();
        Link.Clear();
        HKBattleOfAbyssWindow window = Manager.OpenWindow<HKBattleOfAbyssWindow>(HKUIDefine.WindowType.BattleOfAbyssWindow);
        Link.Expect(107806);

        Link.Send(107806, 3, 120);

        Assert.Equal("380/500", window.scoreLimitLabel.text);
        Assert.Equal("3", window.winCountLabel.text);
        Assert.Equal("(Victory reward 40 Defeat Reward 10)", window.scoreMaxLabel.text);
        Manager.CloseWindow(HKUIDefine.WindowType.BattleOfAbyssWindow);
    }
}
