/*
 * Drives the running game through the abyss battle's way back to the city and the resource
 * recovery list, answering as the server with Link.Send and reading the client's requests with
 * Link.Expect. AddRows supplies the two resource_recover rows the second test shows. Each test
 * starts in the city and closes what it opened, since the game is shared across the data
 * collection.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Data.Sqlite;
using Xunit;

// The way back from the abyss battle and the liveness entry of the recovery list,
// through the running game.
[Collection("data")]
public class AbyssRecoveryTests
{
    private const string AbyssScene = "HKScene_Cangqiongzhengba_01";
    private const int Liveness = 5001;
    private const int Dungeon = 8711;

    /// <summary>Rows of the data file these tests read: the recovery's liveness entry and a regular one.</summary>
    public static void AddRows(SqliteConnection c)
    {
        JoinRows.Row(c, "resource_recover", "id", Liveness, "model_name_i18n", "Liveness", "consume_gold", 100);
        JoinRows.Row(c, "resource_recover", "id", Dungeon, "model_name_i18n", "Dungeon", "consume_gold", 100);
    }

    private static HKUIManager Manager
    {
        get { return HKSingletonMonoBehaviour<HKUIManager>.GetInstance(); }
    }

    [Fact]
    public void ClosingTheAbyssResultTakesTheHeroBackToTheCityWhereTheAbyssWindowOpens()
    {
        RunningGame.InCity();
        Link.Clear();
        HKEventSystem.getInstance().broadcastEvent(1019, HKModuleDefine.moduleType.BattleOfAbyss);
        Link.Frames(2);
        Link.Expect(107806);
        Manager.CloseWindow(HKUIDefine.WindowType.BattleOfAbyssWindow);
        Link.Send(107818, (byte)2);
        // The test polls until the abyss scene is current and its fight window is open together,
        // instead of stepping a fixed number of frames.
        RunningGame.Until(() => GameCoreLib.Main.currentSceneName == AbyssScene && Manager.IsOpen(HKUIDefine.WindowType.BattleOfAbyssFightUIWindow), "the hero is in the abyss");

        // The hero's camp won; the broken core is a Brood Mother the server places.
        Link.Send(107801, (byte)HKCustomDefine.深渊之战战斗结果.胜利, 4901, (short)10, (short)10, 120, 500, 3);
        HKBattleOfAbyssResultWindow result = Manager.GetWindow<HKBattleOfAbyssResultWindow>(HKUIDefine.WindowType.BattleOfAbyssResultWindow, false);
        RunningGame.Until(() => result.labels.activeSelf, "the result shows");
        Link.Clear();
        // Clearing right before the click leaves only the click's request for Expect to find.
        UICamera.Notify(result.mask_bg.gameObject, "OnClick", null);

        Link.Request back = Link.Expect(101105);
        // The three floats and the byte ahead of the int are read only to reach it; the int must
        // be the abyss window's type, the window the city opens on arrival.
        back.ReadFloat(); back.ReadFloat(); back.ReadFloat(); back.ReadByte();
        Assert.Equal((int)HKUIDefine.WindowType.BattleOfAbyssWindow, back.ReadInt());
        Link.Send(101105);
        RunningGame.UntilInCity("Ann");
        RunningGame.Until(() => Manager.IsOpen(HKUIDefine.WindowType.BattleOfAbyssWindow), "the abyss window opens in the city");
        Manager.CloseWindow(HKUIDefine.WindowType.BattleOfAbyssWindow);
        Link.Clear();
    }

    [Fact]
    public void ARecoveredLivenessEntryLeavesTheRecoveryListAndANewListReplacesItsCount()
    {
        RunningGame.InCity();
        Link.SendHeroProperties(HKPropertyType.金币, 500);
        // The list message is a short count followed by id and missed-run pairs: Dungeon 1,
        // Liveness 2.
        Link.Send(106301, (short)2, Dungeon, 1, Liveness, 2);
        UICamera.Notify(Manager.GetWindow<HKMenuWindow>(HKUIDefine.WindowType.MenuWindow, false).btnResourceRecovery.gameObject, "OnClick", null);
        Link.Frames(2);
        HKUIResourceRecoverView view = Manager.GetWindow<HKUIResourceRecoverView>(HKUIDefine.WindowType.ResourceRecoverView, false);
        Assert.True(Manager.IsOpen(HKUIDefine.WindowType.ResourceRecoverView));

        // The next day's list: the liveness entry, first, has one missed run left.
        Link.Send(106301, (short)2, Dungeon, 1, Liveness, 1);
        Link.Frames(1);
        List<HKUIResourceRecoverItem> rows = Shown(view);
        Assert.Equal(new[] { "Liveness", "Dungeon" }, rows.Select(r => r.activityName.text));
        // The second list replaces the first rather than adding to it: Liveness costs 100, its
        // consume_gold times one run, not 300 for three; and though sent second it is listed
        // first.
        Assert.Equal("100", rows[0].goldCostLabel.text);

        Link.Clear();
        UICamera.Notify(rows[0].btnGoldFind.gameObject, "OnClick", null);
        // The liveness entry is found through request 100845 with a byte 1, where other entries
        // send 106302 (see the recovery view case in ActivityTests); its 100845 reply removes it.
        Assert.Equal(1, Link.Expect(100845).ReadByte());
        Link.Send(100845, Liveness);
        Assert.Equal(new[] { "Dungeon" }, Shown(view).Select(r => r.activityName.text));

        // An empty list, count 0, leaves no recovery entries behind in the shared game.
        Link.Send(106301, (short)0);
        Manager.CloseWindow(HKUIDefine.WindowType.WealWindow);
    }

    private static List<HKUIResourceRecoverItem> Shown(HKUIResourceRecoverView _view)
    {
        // Only active items are returned, in the cache's order; hidden cached items are left out.
        return _view.cacheResourceRecoverItems.FindAll(i => i.gameObject.activeSelf);
    }
}
