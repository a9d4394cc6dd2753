using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The numbered events (HKEventSystem) that the jobs broadcast reach the classes that act on them.
[Collection("data")]
public class NumberedEventTests
{
    private static HKUIManager Manager
    {
        get { return HKSingletonMonoBehaviour<HKUIManager>.GetInstance(); }
    }

    [Fact]
    public void AClickOnACardOfTheExplorationHubOpensItsModule()
    {
        RunningGame.InCity();
        // The modules of the hub's cards are the prefab's: the first two cards, the vault and the seven-day ranking.
        HKMiJingTanXianWindow hub = Manager.GetWindow<HKMiJingTanXianWindow>(HKUIDefine.WindowType.TanXianWindow, true);
        hub.elementModuleList = new List<HKModuleDefine.moduleType> { HKModuleDefine.moduleType.Vault, HKModuleDefine.moduleType.Rank_Seven };
        hub.elementList = hub.elementList.GetRange(0, 2);
        hub.lockLabelList = hub.lockLabelList.GetRange(0, 2);
        Manager.closeAllWindow();
        Manager.OpenWindow<HKMiJingTanXianWindow>(HKUIDefine.WindowType.TanXianWindow);
        Link.Frames(2);

        UICamera.Notify(hub.elementList[1], "OnClick", null);

        Assert.True(Manager.IsOpen(HKUIDefine.WindowType.RankSevenWindow));
        Assert.False(Manager.IsOpen(HKUIDefine.WindowType.VaultWindow));
        Manager.closeAllWindow();
    }
}
