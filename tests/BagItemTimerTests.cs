using Microsoft.Data.Sqlite;
using UnityEngine;
using Xunit;

// A new bag item takes the timers that came before it, then is offered to the quick
// tip, whose use check reads them.
[Collection("data")]
public class BagItemTimerTests
{
    // Two items offered for use as they come (is_tanchuang UseItem): one limited to 3 uses in 7
    // days, one with no timer.
    private const int Lockbox = 5591, Tonic = 5592;

    /// <summary>The table rows these tests read, put in the data file with the others.</summary>
    public static void AddRows(SqliteConnection c)
    {
        JoinRows.Row(c, "item_model", "id", Lockbox, "name_i18n", "Lockbox", "grade", 1, "kind", 1, "use_cycle_limit", 7, "use_cycle_count_limit", 3, "is_tanchuang", (int)HKItemQuickDefine.ItemQuickType.UseItem);
        JoinRows.Row(c, "item_model", "id", Tonic, "name_i18n", "Tonic", "grade", 1, "kind", 1, "is_tanchuang", (int)HKItemQuickDefine.ItemQuickType.UseItem);
    }

    private static HKUIManager Ui
    {
        get { return HKSingletonMonoBehaviour<HKUIManager>.GetInstance(); }
    }

    private static HKUIItemQuickTipWindow Tip
    {
        get { return Ui.GetWindow<HKUIItemQuickTipWindow>(HKUIDefine.WindowType.ItemQuickTipWindow, false); }
    }

    private static void Click(Component _button)
    {
        UICamera.Notify(_button.gameObject, "OnClick", null);
        Link.Frames(2);
    }

    [Fact]
    public void AnItemWhoseUsesRanOutBeforeItCameIsNotOfferedAndOneWithNoTimerIs()
    {
        RunningGame.InCity();
        // Offers left by earlier tests are closed as the player does.
        for (int i = 0; i < 5 && Ui.IsOpen(HKUIDefine.WindowType.ItemQuickTipWindow); i++)
        {
            Click(Tip.closeBtn);
        }
        HKRoleItemManager items = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance();
        string thrown = ReturningPlayerTests.Exceptions(() =>
        {
            // All three uses of the cycle spent, told before the lockbox is in the bag: it arrives
            // locked and nothing is offered.
            Link.Send(100717, Lockbox, 3, 5);
            Link.Send(100715, (short)1, Lockbox, 1, (byte)0);
            Assert.True(items.GetBagItemByModelId(Lockbox).GetCDState());
            Assert.False(Ui.IsOpen(HKUIDefine.WindowType.ItemQuickTipWindow));

            // The tonic has no timer: offered for use, and its button uses it.
            Link.Send(100715, (short)1, Tonic, 1, (byte)0);
            Assert.True(Ui.IsOpen(HKUIDefine.WindowType.ItemQuickTipWindow));
            Assert.Equal("New item", Tip.labelTitle.text);
            Assert.Contains("Tonic", Tip.itemUI.labelName.text);
            Link.Clear();
            Click(Tip.equipBtn);
            Link.Request use = Link.Expect(HKMSGCODEDEFINE.HKITEM_100712_REQ_USE_ITEM);
            Assert.Equal(Tonic, use.ReadInt());
            // The lockbox is not queued behind it.
            Assert.False(Ui.IsOpen(HKUIDefine.WindowType.ItemQuickTipWindow));
        });
        Link.Send(100715, (short)2, Lockbox, 0, (byte)0, Tonic, 0, (byte)0);
        Ui.CloseWindow(HKUIDefine.WindowType.ItemQuickTipWindow);
        Ui.CloseWindow(HKUIDefine.WindowType.AddItemAnimation_Window);
        Assert.Equal(string.Empty, thrown);
    }
}
