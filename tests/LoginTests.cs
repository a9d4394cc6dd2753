using UnityEngine;
using Xunit;

// J022/J023: from the login panel to the main city, through the game server stand-in.
[Collection("data")]
public class LoginTests
{
    [Fact]
    public void LoginCreatesAnnAndJoinsTheMainCity()
    {
        RunningGame.InCity();

        HKHeroL hero = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero;
        Assert.Equal("Ann", hero.Data.m_name);
        Assert.Equal(HKSpriteManager.heroId, hero.Data.id);
        Assert.Equal("HKScene_MainCity", GameCoreLib.Main.currentSceneName);
        Assert.True(HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.MainHeroInfo));
    }
}
