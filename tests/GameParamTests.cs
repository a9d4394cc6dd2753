using Xunit;

// The game parameter table (name, value) sets HKGameParam's fields by name when the tables load.
[Collection("data")]
public class GameParamTests
{
    [Fact]
    public void TheStartingGameSetsEachParameterByItsName()
    {
        Assert.Contains("HKAppLoginState", RunningGame.Log);
        Assert.Equal(50, HKGameParam.social_friend_limit);
        Assert.Equal(2.5f, HKGameParam.sgmy_radius);
        Assert.True(HKGameParam.has_cdkey);
        Assert.Equal("20:00-21:00", HKGameParam.hunt_kill_open_time);
        Assert.Equal(0, HKGameParam.social_blacklist_limit);
    }
}
