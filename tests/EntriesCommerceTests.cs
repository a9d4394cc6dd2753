using System.Collections.Generic;
using System.Linq;
using GameCoreLib;
using UnityEngine;
using Xunit;

// The ways into the social, commerce, event, PvP and instance windows (P11-P16) through the
// running game: a menu button's module (the event 1019 HKMenuWindow sends on its click), or the
// parent window's button; then what the window asks the server and shows from its reply.
[Collection("data")]
public class EntriesCommerceTests
{
    private static HKUIManager Ui
    {
        get { return HKSingletonMonoBehaviour<HKUIManager>.GetInstance(); }
    }

    private static void InCity()
    {
        RunningGame.InCity();
        Link.Clear();
    }

    private static void Click(Component button)
    {
        UICamera.Notify(button.gameObject, "OnClick", null);
    }

    // A menu button's click as HKMenuWindow.OnMenuBtnClick hands it on.
    private static void MenuClick(HKModuleDefine.moduleType module)
    {
        HKEventSystem.getInstance().broadcastEvent(1019, module);
        Link.Frames(2);
    }

    /// <summary>Rows of the data file these tests read: a festival's tabs.</summary>
    public static void AddRows(Microsoft.Data.Sqlite.SqliteConnection c)
    {
        JoinRows.Row(c, "activity_festival_giftbag", "activity_festival_id", 94, "name_i18n", "Lanterns", "reward_items", "");
        JoinRows.Row(c, "activity_festival_firewroks", "activity_festival_id", 94, "name_i18n", "Rockets", "item_model_id", 9001, "item_price", 20);
        JoinRows.Row(c, "activity_festival_score_reward", "id", 9411, "activity_festival_id", 94, "score", 10, "name_i18n", "Stars", "reward_items", "9001#1#0");
        JoinRows.Row(c, "activity_festival_rank", "activity_festival_id", 94, "name_i18n", "Board");
    }

    [Fact]
    public void EachMenuModuleOpensItsWindowAndTheWindowsAskForTheirData()
    {
        InCity();
        var plain = new Dictionary<HKModuleDefine.moduleType, HKUIDefine.WindowType>
        {
            { HKModuleDefine.moduleType.GrowFund, HKUIDefine.WindowType.GrowFundWindow },
            { HKModuleDefine.moduleType.DailyGiftWindow, HKUIDefine.WindowType.DailyGiftWindow },
            { HKModuleDefine.moduleType.RankingList, HKUIDefine.WindowType.RankingListWindow },
            { HKModuleDefine.moduleType.TanXian, HKUIDefine.WindowType.TanXianWindow },
            { HKModuleDefine.moduleType.Dungeon, HKUIDefine.WindowType.DungeonWindow },
            { HKModuleDefine.moduleType.JingJiChang, HKUIDefine.WindowType.JingJiChangWindow },
        };
        foreach (var entry in plain)
        {
            Assert.False(Ui.IsOpen(entry.Value));
            MenuClick(entry.Key);
            Assert.True(Ui.IsOpen(entry.Value), entry.Key + " opened no " + entry.Value);
            Ui.CloseWindow(entry.Value);
        }

        // The windows that ask the server for what they show when they open.
        var asking = new Dictionary<HKModuleDefine.moduleType, (HKUIDefine.WindowType, int)>
        {
            { HKModuleDefine.moduleType.BattleOfAbyss, (HKUIDefine.WindowType.BattleOfAbyssWindow, 107806) },
            { HKModuleDefine.moduleType.WorldBoss, (HKUIDefine.WindowType.WorldBossWindow, 102902) },
            { HKModuleDefine.moduleType.RiftNoble, (HKUIDefine.WindowType.RiftNobleWindow, 107101) },
        };
        foreach (var entry in asking)
        {
            Link.Clear();
            MenuClick(entry.Key);
            Assert.True(Ui.IsOpen(entry.Value.Item1), entry.Key + " opened no " + entry.Value.Item1);
            Link.Expect(entry.Value.Item2);
            Ui.CloseWindow(entry.Value.Item1);
        }
    }

    [Fact]
    public void TheSevenDayTargetAndTheFestivalOpenOnTheServersDay()
    {
        InCity();
        // The seven-day target: round 1, the third day, no targets yet.
        Link.Send(106804, 1, (byte)3, 600, (short)0);
        MenuClick(HKModuleDefine.moduleType.SevenDayTarget);
        HKUISevenDayTargetWindow target = Ui.GetWindow<HKUISevenDayTargetWindow>(HKUIDefine.WindowType.SevenDayTargetWindow);
        Assert.True(Ui.IsOpen(HKUIDefine.WindowType.SevenDayTargetWindow));
        Ui.CloseWindow(HKUIDefine.WindowType.SevenDayTargetWindow);

        // The festival 94, its pack claimable, ten minutes left.
        Link.Send(110401, 94, (byte)1, (short)0, (short)0, true, 600);
        MenuClick(HKModuleDefine.moduleType.GrandEvent);
        HKUIGrandEventWindow festival = Ui.GetWindow<HKUIGrandEventWindow>(HKUIDefine.WindowType.ShengDianHuoDongWindow);
        Assert.True(Ui.IsOpen(HKUIDefine.WindowType.ShengDianHuoDongWindow));
        Assert.Equal(new[] { "Lanterns", "Rockets", "Stars", "Board" }, new[] { festival.libao, festival.yanhua, festival.jifen, festival.chongbang }.Select(t => t.labelName.text));
        Ui.CloseWindow(HKUIDefine.WindowType.ShengDianHuoDongWindow);
    }

    // One mail as the mail list and the detail reply send it (HKMailBaseCommand.parseSingleMailData),
    // with no attachment.
    private static object[] Mail(int id, bool read, string title)
    {
        return new object[] { id, (byte)(read ? 1 : 0), (byte)0, 1000L, 0L, 0, title, (byte)0 };
    }

    [Fact]
    public void J069_TheMailButtonOpensTheMailsAndAPickedMailShowsItsDetail()
    {
        InCity();
        Link.Send(100701, new object[] { (short)1 }.Concat(Mail(511, false, "Reward")).Concat(new object[] { (byte)1 }).ToArray());
        // The row template the mail window's prefab holds.
        HKMailWindow window = Ui.GetWindow<HKMailWindow>(HKUIDefine.WindowType.MailWindow, true);
        window.scrollContent.item = Resources.Load<HKMailItem>("HKUI/Item/HKMailItem");
        MenuClick(HKModuleDefine.moduleType.Mail);
        Assert.True(Ui.IsOpen(HKUIDefine.WindowType.MailWindow));
        Assert.False(window.mailInfo.gameObject.activeSelf);

        HKMailItem row = window.scrollContent.getItemList().Cast<HKMailItem>().First(r => r.data.mail_id == 511);
        UICamera.Notify(row.gameObject, "OnClick", null);
        Assert.Equal(511, Link.Expect(100708).ReadInt());
        Link.Send(100708, Mail(511, true, "Reward"));

        Assert.True(window.mailInfo.gameObject.activeSelf);
        Assert.Contains("Reward", window.mailInfo.titleLabel.text);
        Assert.True(row.data.isRead);
        Ui.CloseWindow(HKUIDefine.WindowType.MailWindow);
    }
}
