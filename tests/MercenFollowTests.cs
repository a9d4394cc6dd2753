using System.Linq;
using UnityEngine;
using Xunit;

// Issue #58: the hero's mercenary in the world boss scene takes his side and follows him
// (HKMercenFollowPlayer, started where a mercenary enters with an owner).
[Collection("data")]
public class MercenFollowTests
{
    // FightMercenWeaponTests' Lancer (its rows are there) and the hero's copy of it.
    private const int Lancer = 6541, LancerHalo = 77, MyLancer = 54;

    private static HKHeroL Hero
    {
        get { return HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero; }
    }

    [Fact]
    public void TheHerosMercenaryInTheWorldBossSceneIsOnHisSideRunsToHimAndIsPutBackBesideHimFromAfar()
    {
        RunningGame.InCity();
        // The server's roster (the Lancer, owned), the Lancer made the fighting one, then the world boss.
        HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().m_mercenNetData.Clear();
        Link.Send(101201, (short)1, MyLancer, Lancer, false, 0, 0, 0, 5, LancerHalo, 1, 0, 0, 0, 0, 800, 40, 20, 0, 0, 0, 0, 600, (short)0);
        Link.Send(101206, MyLancer);
        Link.Clear();
        Link.SendHeroProperties(HKPropertyType.血量, 1000L, HKPropertyType.当前血量, 1000L);
        Link.Send(107305, (byte)1, 600, (byte)1);
        Link.Send(107306, 1, (byte)1);
        try
        {
            RunningGame.Until(() => GameCoreLib.Main.currentSceneName == "HKScene_WorldBoss02" && HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.FightButton), "the hero is in the world boss scene");
            HKMercenL mercen = Hero.mercenLs.Values.OfType<HKMercenL>().Single(m => m.serverID == MyLancer);
            Assert.Equal(HKSpriteDefine.HKSpritePower.Friendly, mercen.power);
            Assert.True(HKSpriteManager.IsMatchPower(Hero, mercen, HKSpriteDefine.HKSpritePower.Friendly));

            // 10 units away: it faces him and runs, where it is.
            Hero.HKTransform.position = mercen.HKTransform.position + new Vector3(10, 0, 0);
            Link.Frames(3);
            Vector3 facing = mercen.HKTransform.forward, toHero = Hero.HKTransform.position - mercen.HKTransform.position;
            facing.y = toHero.y = 0;
            Assert.True(Vector3.Angle(facing, toHero) < 5f, "it faces the hero");
            Assert.True(mercen.IsRun());
            Assert.True(toHero.magnitude > 9f, "it is not put back nearer than 20");

            // 25 units away: it is put back beside him, and there it idles.
            Hero.HKTransform.position = mercen.HKTransform.position + new Vector3(0, 0, 25);
            Link.Frames(3);
            Assert.True(Vector3.Distance(Hero.HKTransform.position, mercen.HKTransform.position) <= 2.5f, "the mercenary is put back beside the hero");
            Assert.True(mercen.IsIdle());
        }
        finally
        {
            SceneFightTests.BackToCity();
            Link.Send(101206, 0);
        }
    }
}
