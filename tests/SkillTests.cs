using UnityEngine;
using Xunit;

// Skills installed from the skill table are made as their own class, also those whose only
// constructor takes the hot-fix script name.
[Collection("data")]
public class SkillTests
{
    [Fact]
    public void ASkillWhoseConstructorTakesTheScriptNameIsInstalledFromTheTable()
    {
        RunningGame.InCity();
        HKSpriteManager sprites = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance();
        HKPlayerL robot = sprites.AddPVPRobot(new HKSpriteData { id = 61, HP = 100, hp_max = 100 }, Vector3.zero, "CH_H002", "1018#1001#9999", "robot_61");

        HKSpell_1018 raid = Assert.IsType<HKSpell_1018>(robot.InstallSpellDataById(1018));
        Assert.Equal("HKSpell_1018", raid.scriptName);
        Assert.Equal(6.5f, raid.RunTimeCD);
        Assert.Equal(typeof(HKSpellDataL), robot.InstallSpellDataById(1001).GetType());
        Assert.Null(robot.InstallSpellDataById(9999));

        Assert.Same(raid, robot.PlaySpell(1018));
        Assert.Equal(0, raid.frameIndex);
        sprites.RemoveSpriteL(robot, true);
    }
}
