using System.Linq;
using Microsoft.Data.Sqlite;
using UnityEngine;
using Xunit;

// Leaving a fight and the world boss's grade, through the running game: the fight
// window's return button asks for the exit countdown (100927, a guessed id), whose reply opens it
// and whose end takes the hero back to the city (101105), unless a revive comes first;
// the world boss's result (102905) opens its grade window.
[Collection("data")]
public class ExitGradeTests
{
    private const string Rift = "HKScene_ShiKongLieXi";

    private static HKUIManager UI
    {
        get { return HKSingletonMonoBehaviour<HKUIManager>.GetInstance(); }
    }

    /// <summary>
    /// The table rows these tests read: a three-second exit countdown, the world boss's reward
    /// items.
    /// </summary>
    public static void AddRows(SqliteConnection c)
    {
        JoinRows.Row(c, "game_param", "name", "time_countdown_return", "value", "3");
        JoinRows.Row(c, "item_model", "id", 9521, "name_i18n", "Boss Sigil", "grade", 3);
        JoinRows.Row(c, "item_model", "id", 9522, "name_i18n", "Ember Shard", "grade", 2);
    }

    /// <summary>The hero enters the rift, whose scene state opens its fight window.</summary>
    private static HKUIRiftFightWindow InRift()
    {
        RunningGame.InCity();
        HKSingletonMonoBehaviour<HKLoadSceneManager>.GetInstance().LoadSceneAsyncByName(Rift);
        RunningGame.Until(() => GameCoreLib.Main.currentSceneName == Rift && UI.IsOpen(HKUIDefine.WindowType.RiftFightWindow), "the hero is in the rift");
        Link.Frames(2);
        Link.Clear();
        return UI.GetWindow<HKUIRiftFightWindow>(HKUIDefine.WindowType.RiftFightWindow);
    }

    /// <summary>The return button clicked; the server answers its request with the countdown.</summary>
    private static HKUIExitCountdownWindow AskToLeave(HKUIRiftFightWindow _fight)
    {
        UICamera.Notify(_fight.btnReturnCity.gameObject, "OnClick", null);
        Link.Expect(100927);
        Assert.False(UI.IsOpen(HKUIDefine.WindowType.ExitCountdownWindow));
        Link.Send(100927);
        Assert.True(UI.IsOpen(HKUIDefine.WindowType.ExitCountdownWindow));
        return UI.GetWindow<HKUIExitCountdownWindow>(HKUIDefine.WindowType.ExitCountdownWindow);
    }

    private static void BackToCity()
    {
        if (GameCoreLib.Main.currentSceneName != "HKScene_MainCity")
        {
            HKSingletonMonoBehaviour<HKLoadSceneManager>.GetInstance().LoadSceneAsyncByName("HKScene_MainCity");
            RunningGame.UntilInCity("Ann");
        }
        Link.Clear();
    }

    [Fact]
    public void TheReturnButtonsCountdownEndsInTheGoCityRequestWhoseReplyBringsTheHeroBack()
    {
        HKUIRiftFightWindow fight = InRift();
        try
        {
            HKUIExitCountdownWindow countdown = AskToLeave(fight);
            Assert.Equal("3", countdown.labelTime.text);
            Vector3 at = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.HKTransform.position;

            // Two seconds on, the count shows 1 and nothing has left yet.
            Link.Frames(60);
            Assert.Equal("1", countdown.labelTime.text);
            Assert.False(Link.Sent(101105));

            // At its end the hero leaves as event 1123 leaves: where he stands, no window to open.
            Link.Request back = Link.Expect(101105, 60);
            Assert.Equal("0", countdown.labelTime.text);
            Assert.Equal(new[] { at.x, at.y, at.z }, new[] { back.ReadFloat(), back.ReadFloat(), back.ReadFloat() });
            Assert.Equal(0, back.ReadByte());
            Assert.Equal((int)HKUIDefine.WindowType.None, back.ReadInt());
            Assert.Equal(Rift, GameCoreLib.Main.currentSceneName);

            Link.Send(101105);
            RunningGame.UntilInCity("Ann");
            Assert.False(UI.IsOpen(HKUIDefine.WindowType.ExitCountdownWindow));
        }
        finally
        {
            BackToCity();
        }
    }

    [Fact]
    public void ARevivalDuringTheCountdownKeepsTheHeroInTheRift()
    {
        HKUIRiftFightWindow fight = InRift();
        try
        {
            AskToLeave(fight);
            Link.Send(100924, 1);
            Assert.False(UI.IsOpen(HKUIDefine.WindowType.ExitCountdownWindow));
            Assert.True(UI.IsOpen(HKUIDefine.WindowType.PlayerReviveWindow));

            // Well past the count's end: no go-city request, the hero stays.
            Link.Frames(150);
            Assert.False(Link.Sent(101105));
            Assert.Equal(Rift, GameCoreLib.Main.currentSceneName);
        }
        finally
        {
            UI.CloseWindow(HKUIDefine.WindowType.PlayerReviveWindow);
            BackToCity();
        }
    }

    [Fact]
    public void TheWorldBossResultOpensItsGradeWindowWithEachFightersNameShareAndItems()
    {
        RunningGame.InCity();
        // Two fighters: Ann (3 sigils, 1 shard) and Bob (2 shards); the fight won, award level 1.
        Link.Send(102905, (byte)2,
            "Ann", (byte)0, 30, 7500, 0.75f, (byte)2, 9521, 3, 9522, 1, true, 100, 200, 60,
            "Bob", (byte)0, 28, 2500, 0.25f, (byte)1, 9522, 2, false, 80, 150, 20,
            true, (byte)1);
        try
        {
            Assert.False(UI.IsOpen(HKUIDefine.WindowType.TimeSpaceGradeWindow));
            RunningGame.Until(() => UI.IsOpen(HKUIDefine.WindowType.TimeSpaceGradeWindow), "the grade window opens after its countdown", 300);
            HKUITimeSpaceGradeWindow window = UI.GetWindow<HKUITimeSpaceGradeWindow>(HKUIDefine.WindowType.TimeSpaceGradeWindow);

            var rows = window.m_wrap.GetComponentsInChildren<HKUITimeSpaceGradeItem>().Where(r => r.gameObject.activeSelf).ToList();
            Assert.Equal(new[] { "Ann", "Bob" }, rows.Select(r => r.nameLabel.text));
            Assert.Equal(new[] { "75.00 %", "25.00 %" }, rows.Select(r => r.damRadioLabel.text));
            var annItems = rows[0].goodsGrid.GetComponentsInChildren<HKUIItem>().Where(i => i.gameObject.activeSelf).ToList();
            Assert.Equal(new[] { 9521, 9522 }, annItems.Select(i => i.GetItemId()));
            Assert.Equal("[C7E9EF]3[-]", annItems[0].labelHaveNum.text);
            // A single item shows no count.
            Assert.False(annItems[1].labelHaveNum.gameObject.activeSelf);
            var bobItems = rows[1].goodsGrid.GetComponentsInChildren<HKUIItem>().Where(i => i.gameObject.activeSelf).ToList();
            Assert.Equal(new[] { 9522 }, bobItems.Select(i => i.GetItemId()));
            Assert.Equal("[C7E9EF]2[-]", bobItems[0].labelHaveNum.text);

            UICamera.Notify(window.closeBtn.gameObject, "OnClick", null);
            Assert.False(UI.IsOpen(HKUIDefine.WindowType.TimeSpaceGradeWindow));
        }
        finally
        {
            UI.CloseWindow(HKUIDefine.WindowType.TimeSpaceGradeWindow);
        }
    }
}
