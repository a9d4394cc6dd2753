/*
 * Uses the running game's HKUIManager singleton to check four things: closing all windows except a
 * kept list, the order of open windows, banning a window, and reopening windows when another
 * window closes. Each test opens its own windows and closes them again before it ends.
 */
using System.Collections.Generic;
using Xunit;

// HKUIManager's window bookkeeping through the UI service: closing all but the held windows, the
// open-window list, banned windows and windows that come back when another one closes.
[Collection("data")]
public class UIManagerTests
{
    private static HKUIManager Manager
    {
        get { return HKSingletonMonoBehaviour<HKUIManager>.GetInstance(); }
    }

    /// <summary>
    /// The login-state log line is the precondition that the game and its UI manager are running.
    /// </summary>
    private static void InGame()
    {
        Assert.Contains("HKAppLoginState", RunningGame.Log);
    }

    [Fact]
    public void CloseAllWindowKeepsTheHeldWindowsOpen()
    {
        InGame();
        // Windows already open before the test are recorded so they can be kept and compared
        // afterwards.
        List<HKUIDefine.WindowType> held = Manager.GetActiveWindows();
        Manager.OpenWindow(HKUIDefine.WindowType.VaultWindow);
        Manager.OpenWindow(HKUIDefine.WindowType.SoulWeakenInfoWindow);
        Manager.OpenWindow(HKUIDefine.WindowType.RankSevenWindow);
        List<HKUIDefine.WindowType> open = Manager.GetActiveWindows();
        Assert.Equal(held.Count + 3, open.Count);
        // The active list keeps the order windows were opened in.
        Assert.True(open.IndexOf(HKUIDefine.WindowType.VaultWindow) < open.IndexOf(HKUIDefine.WindowType.RankSevenWindow));

        held.Add(HKUIDefine.WindowType.SoulWeakenInfoWindow);
        // The kept list is the windows that were open before, plus SoulWeakenInfoWindow, so only
        // VaultWindow and RankSevenWindow close. The test closes SoulWeakenInfoWindow at the end.
        Manager.closeAllWindow(held);

        Assert.Equal(held, Manager.GetActiveWindows());
        Manager.CloseWindow(HKUIDefine.WindowType.SoulWeakenInfoWindow);
    }

    [Fact]
    public void ABannedWindowStaysShutUntilReleased()
    {
        InGame();
        Manager.AddBanWindow(HKUIDefine.WindowType.VaultWindow);
        // While a window is banned, OpenWindow returns null and the window stays closed.
        Assert.Null(Manager.OpenWindow(HKUIDefine.WindowType.VaultWindow));
        Assert.False(Manager.IsOpen(HKUIDefine.WindowType.VaultWindow));

        Manager.RemoveBanWindow(HKUIDefine.WindowType.VaultWindow);
        Assert.NotNull(Manager.OpenWindow(HKUIDefine.WindowType.VaultWindow));
        Manager.CloseWindow(HKUIDefine.WindowType.VaultWindow);
    }

    [Fact]
    public void RegisteredWindowsReopenOnceWhenTheirWindowCloses()
    {
        InGame();
        List<HKUIDefine.WindowType> before = Manager.GetActiveWindows();
        Manager.OpenWindow(HKUIDefine.WindowType.VaultWindow);
        Manager.AddReopenWindow(HKUIDefine.WindowType.VaultWindow, new List<HKUIDefine.WindowType> { HKUIDefine.WindowType.SoulWeakenInfoWindow, HKUIDefine.WindowType.RankSevenWindow });
        // Removing RankSevenWindow leaves only SoulWeakenInfoWindow to reopen when VaultWindow
        // closes.
        Manager.RemoveReopenWindow(HKUIDefine.WindowType.VaultWindow, new List<HKUIDefine.WindowType> { HKUIDefine.WindowType.RankSevenWindow });

        Manager.CloseWindow(HKUIDefine.WindowType.VaultWindow);
        before.Add(HKUIDefine.WindowType.SoulWeakenInfoWindow);
        Assert.Equal(before, Manager.GetActiveWindows());

        // The second close of VaultWindow reopens nothing, which shows the reopen list was used up
        // by the first close.
        Manager.OpenWindow(HKUIDefine.WindowType.VaultWindow);
        Manager.CloseWindow(HKUIDefine.WindowType.SoulWeakenInfoWindow);
        Manager.CloseWindow(HKUIDefine.WindowType.VaultWindow);
        before.Remove(HKUIDefine.WindowType.SoulWeakenInfoWindow);
        Assert.Equal(before, Manager.GetActiveWindows());
    }
}
