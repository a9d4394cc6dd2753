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
        Assert.Contains("HKAppLoginState", RunningGame.Log);
        // The hub's cards and their modules are the prefab's: two cards, the vault and the seven-day ranking.
        HKMiJingTanXianWindow prefab = Resources.Load<HKMiJingTanXianWindow>("HKUI/Prefab/HKMiJingTanXianWindow");
        foreach (HKModuleDefine.moduleType module in new[] { HKModuleDefine.moduleType.Vault, HKModuleDefine.moduleType.Rank_Seven })
        {
            GameObject card = NGUITools.AddChild(prefab.gameObject, null);
            card.AddComponent<BoxCollider2D>();
            prefab.elementList.Add(card);
            prefab.elementModuleList.Add(module);
            prefab.lockLabelList.Add(NGUITools.AddChild(card, null).AddComponent<UILabel>());
        }
        Manager.closeAllWindow();
        HKMiJingTanXianWindow hub = Manager.OpenWindow<HKMiJingTanXianWindow>(HKUIDefine.WindowType.TanXianWindow);
        Link.Frames(2);

        UICamera.Notify(hub.elementList[1], "OnClick", null);

        Assert.True(Manager.IsOpen(HKUIDefine.WindowType.RankSevenWindow));
        Assert.False(Manager.IsOpen(HKUIDefine.WindowType.VaultWindow));
        Manager.closeAllWindow();
    }
}
