using System.Linq;
using UnityEngine;
using Xunit;

// Issue #58: the hero's mercenary in the world boss scene keeps the height it was placed at (the
// scenes carry no ground for its gravity) and has a head bar, as the hero has.
[Collection("data")]
public class MercenGroundBarTests
{
    // The Lancer of FightMercenWeaponTests' rows, owned as the server's mercenary 54.
    private const int Lancer = 6541, LancerHalo = 77, MyLancer = 54;

    private static HKHeroL Hero
    {
        get { return HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero; }
    }

    [Fact]
    public void TheHerosMercenaryInTheWorldBossSceneStaysAtItsPlacedHeightAndHasAHeadBar()
    {
        RunningGame.InCity();
        HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().m_mercenNetData.Clear();
        Link.Send(101201, (short)1, MyLancer, Lancer, false, 0, 0, 0, 5, LancerHalo, 1, 0, 0, 0, 0, 800, 40, 20, 0, 0, 0, 0, 600, (short)0);
        Link.Send(101206, MyLancer);
        Link.Clear();
        Link.SendHeroProperties(HKPropertyType.血量, 1000L, HKPropertyType.当前血量, 1000L);
        Link.Send(107305, (byte)1, 600, (byte)1);
        Link.Send(107306, 1, (byte)1);
        try
        {
            RunningGame.Until(() => GameCoreLib.Main.currentSceneName == "HKScene_WorldBoss02" && Ui.IsOpen(HKUIDefine.WindowType.FightButton), "the hero is in the world boss scene");
            HKMercenL mercen = Hero.mercenLs.Values.OfType<HKMercenL>().Single(m => m.serverID == MyLancer);
            // Placed 0.1 above the hero (HKWorldBossManager.AddMyMercenL), and there 120 frames later.
            float placed = Hero.HKTransform.position.y + 0.1f;
            Assert.Equal(placed, mercen.HKTransform.position.y, 3);
            Link.Frames(120);
            Assert.Equal(placed, mercen.HKTransform.position.y, 3);
            Assert.NotNull(mercen.ui);
            Assert.Same(mercen, mercen.ui.XueTiao.data);
            Assert.Same(mercen.ui.transform, mercen.ui.XueTiao.transform.parent);
        }
        finally
        {
            SceneFightTests.BackToCity();
            Link.Send(101206, 0);
        }
    }

    private static HKUIManager Ui
    {
        get { return HKSingletonMonoBehaviour<HKUIManager>.GetInstance(); }
    }
}
