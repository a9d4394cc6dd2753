using System.Collections.Generic;
using System.Linq;
using GameCoreLib;
using UnityEngine;
using Xunit;

// The ways into the social, commerce, event, PvP and instance windows through the
// running game: a menu button's click (the host's), the module a hub card sends (the event 1019 a
// menu click sends), or the parent window's button; then what the window asks the server and shows
// from its reply.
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

    private static HKMenuWindow Menu
    {
        get { return Ui.GetWindow<HKMenuWindow>(HKUIDefine.WindowType.MenuWindow); }
    }

    // The host's click on a button of the function menu.
    private static void MenuClick(HKMenuButtonControl button)
    {
        Click(button);
        Link.Frames(2);
    }

    // A module with no menu button (a hub's card): what a menu click hands on (HKMenuWindow.OnMenuBtnClick).
    private static void ModuleClick(HKModuleDefine.moduleType module)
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
        var plain = new Dictionary<HKMenuButtonControl, HKUIDefine.WindowType>
        {
            { Menu.btnGrowFund, HKUIDefine.WindowType.GrowFundWindow },
            { Menu.btnDailyGift, HKUIDefine.WindowType.DailyGiftWindow },
            { Menu.btnRingList, HKUIDefine.WindowType.RankingListWindow },
            { Menu.btnTanXian, HKUIDefine.WindowType.TanXianWindow },
            { Menu.btnDungeon, HKUIDefine.WindowType.DungeonWindow },
        };
        foreach (var entry in plain)
        {
            Assert.False(Ui.IsOpen(entry.Value));
            MenuClick(entry.Key);
            Assert.True(Ui.IsOpen(entry.Value), entry.Key.moduleType + " opened no " + entry.Value);
            Ui.CloseWindow(entry.Value);
        }
        ModuleClick(HKModuleDefine.moduleType.JingJiChang);
        Assert.True(Ui.IsOpen(HKUIDefine.WindowType.JingJiChangWindow));
        Ui.CloseWindow(HKUIDefine.WindowType.JingJiChangWindow);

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
            ModuleClick(entry.Key);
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
        MenuClick(Menu.btnSevenDayTarget);
        Assert.True(Ui.IsOpen(HKUIDefine.WindowType.SevenDayTargetWindow));
        Ui.CloseWindow(HKUIDefine.WindowType.SevenDayTargetWindow);

        // The festival 94, its pack claimable, ten minutes left.
        Link.Send(110401, 94, (byte)1, (short)0, (short)0, true, 600);
        MenuClick(Menu.grandEventBtn);
        HKUIGrandEventWindow festival = Ui.GetWindow<HKUIGrandEventWindow>(HKUIDefine.WindowType.ShengDianHuoDongWindow);
        Assert.True(Ui.IsOpen(HKUIDefine.WindowType.ShengDianHuoDongWindow));
        Assert.Equal(new[] { "Lanterns", "Rockets", "Stars", "Board" }, new[] { festival.libao, festival.yanhua, festival.jifen, festival.chongbang }.Select(t => t.labelName.text));
        Ui.CloseWindow(HKUIDefine.WindowType.ShengDianHuoDongWindow);
    }

    // One mail as the mail list and the detail reply send it (HKMailBaseCommand.parseSingleMailData),
    // with no attachment.
    private static object[] Mail(int id, bool read, string title)
    {
        return new object[] { id, (byte)(read ? 1 : 0), (byte)0, 1L, 0L, 0, title, (byte)0 };
    }

    [Fact]
    public void TheMailButtonOpensTheMailsAndAPickedMailShowsItsDetail()
    {
        InCity();
        Link.Send(100701, new object[] { (short)1 }.Concat(Mail(511, false, "Reward")).Concat(new object[] { (byte)1 }).ToArray());
        MenuClick(Menu.mailBtn);
        HKMailWindow window = Ui.GetWindow<HKMailWindow>(HKUIDefine.WindowType.MailWindow);
        Assert.True(Ui.IsOpen(HKUIDefine.WindowType.MailWindow));
        Assert.False(window.mailInfo.gameObject.activeSelf);

        HKMailItem row = window.scrollContent.getItemList().OfType<HKMailItem>().First(r => r.data.mail_id == 511);
        UICamera.Notify(row.gameObject, "OnClick", null);
        Assert.Equal(511, Link.Expect(100708).ReadInt());
        Link.Send(100708, Mail(511, true, "Reward"));

        Assert.True(window.mailInfo.gameObject.activeSelf);
        Assert.Contains("Reward", window.mailInfo.titleLabel.text);
        Assert.True(row.data.isRead);
        Ui.CloseWindow(HKUIDefine.WindowType.MailWindow);
    }

    [Fact]
    public void TheSignInTabShowsTheMonthsDaysSignedAndSignsTodayIn()
    {
        InCity();
        MenuClick(Menu.btnWeal);
        Assert.True(Ui.IsOpen(HKUIDefine.WindowType.WealWindow));
        Assert.True(Ui.IsOpen(HKUIDefine.WindowType.SignInWindow));
        HKUISignInWindow window = Ui.GetWindow<HKUISignInWindow>(HKUIDefine.WindowType.SignInWindow);
        Link.Expect(106501);
        // Days 1 and 2 signed, no box claimed, today not signed.
        Link.Send(106501, (short)2, 1, 2, (short)0, (byte)0);

        List<HKSignInItem> days = window.dayGrid.GetComponentsInChildren<HKSignInItem>().ToList();
        int month = System.DateTime.DaysInMonth(System.DateTime.Now.Year, System.DateTime.Now.Month);
        Assert.Equal(Enumerable.Range(1, month).Select(d => d.ToString()), days.Select(d => d.dayLabel.text));
        Assert.Equal(new[] { "1", "2" }, days.Where(d => d.signedObj.activeSelf).Select(d => d.dayLabel.text));
        Assert.True(window.signBtn.gameObject.activeSelf);

        Link.Clear();
        Click(window.signBtn);
        Link.Expect(106502);
        Link.Send(106501, (short)3, 1, 2, 3, (short)0, (byte)1);
        Assert.Equal(new[] { "1", "2", "3" }, days.Where(d => d.signedObj.activeSelf).Select(d => d.dayLabel.text));
        Assert.False(window.signBtn.gameObject.activeSelf);
        Assert.False(HKSingletonMonoBehaviour<HKSignInDataManager>.GetInstance().HasNoSignIn());
        Ui.CloseWindow(HKUIDefine.WindowType.WealWindow);
        Ui.CloseWindow(HKUIDefine.WindowType.SignInWindow);
    }

    // One good as the shop list sends it (ShopItemModel's fields): id, item, type, price, guild
    // price and level, pay type, limit type, left, order, sale state, discount, rune id, level, odds.
    private static object[] Good(int id, int price, int left)
    {
        return new object[] { id, 9001, 1, price, 0, 0, 1, 2, left, id, 0, 0, 0, 0, 0 };
    }

    [Fact]
    public void TheExplorationHubsShopListsTheServersGoodsAndABuyAsksTheServer()
    {
        InCity();
        MenuClick(Menu.btnTanXian);
        HKMiJingTanXianWindow hub = Ui.GetWindow<HKMiJingTanXianWindow>(HKUIDefine.WindowType.TanXianWindow);
        Link.Frames(1);
        Click(hub.btn_Shop);
        HKJingJiChangShopWindow shop = Ui.GetWindow<HKJingJiChangShopWindow>(HKUIDefine.WindowType.JingJiChangShopWindow);
        Assert.True(Ui.IsOpen(HKUIDefine.WindowType.JingJiChangShopWindow));

        // The PvP shop's type, 3, as its buy tip sends it.
        Link.Request ask = Link.Expect(101805);
        Assert.Equal(3, ask.ReadByte());
        byte state = ask.ReadByte();
        Link.Send(101805, new object[] { (byte)3, state, (short)2 }.Concat(Good(41, 0, 3)).Concat(Good(42, 500, 1)).ToArray());

        HKGuildShopItem[] rows = shop.table.GetComponentsInChildren<HKGuildShopItem>();
        Assert.Equal(new[] { 41, 42 }, rows.Select(r => r.currModel.id).OrderBy(i => i));
        HKGuildShopItem free = rows.First(r => r.currModel.id == 41);
        Click(free.m_BtnBuy);
        HKShopBuyItemTips tip = Ui.GetWindow<HKShopBuyItemTips>(HKUIDefine.WindowType.ShopBuyItemTips);
        Assert.True(Ui.IsOpen(HKUIDefine.WindowType.ShopBuyItemTips));
        Link.Frames(1);
        Click(tip.m_BtnBuy);

        Link.Request buy = Link.Expect(101803);
        Assert.Equal(3, buy.ReadByte());
        Assert.Equal(41, buy.ReadInt());
        Assert.Equal(1, buy.ReadInt());
        Link.Send(101803, (byte)3, 41, 2);
        Assert.Equal(2, free.currModel.limit_LastNum);
        Ui.CloseWindow(HKUIDefine.WindowType.JingJiChangShopWindow);
        Ui.CloseWindow(HKUIDefine.WindowType.TanXianWindow);
    }
}
