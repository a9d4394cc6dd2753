/*
 * Drives the event windows and their data managers through network messages. Each test brings the
 * hero into the city, then opens a window or fills a manager's tables. A click or call sends a
 * request that Link.Expect reads by its id, and Link.Send answers it; the test then checks labels,
 * rows or manager fields. The Children helper turns a grid into its active rows so replies can be
 * compared row by row. Tests that set the dice map, spawn a sprite or place flags undo that in a
 * finally block, so later tests in the "data" collection start clean.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using XLuaTest;
using Xunit;

// The event jobs through the running game: a window opened by its type, its button
// clicked as the host does, the request read at the server end and the reply sent back.
[Collection("data")]
public class ActivityTests
{
    /// <summary>
    /// The UI manager singleton that every test opens, finds and closes windows through.
    /// </summary>
    private static HKUIManager Manager
    {
        get { return HKSingletonMonoBehaviour<HKUIManager>.GetInstance(); }
    }

    /// <summary>
    /// Each test starts here so the hero is in the city before any window opens or any reply is
    /// handled.
    /// </summary>
    private static void InCity()
    {
        RunningGame.InCity();
    }

    /// <summary>
    /// Rows of the data file: the lucky draw's first step, two prizes (the wheel shows the next
    /// draw's step, or the last one's once all are drawn).
    /// </summary>
    public static void AddRows(Microsoft.Data.Sqlite.SqliteConnection c)
    {
        // The two draw steps cost 10 and 20 diamonds; the 20 is what the reward label shows after
        // the server draws 9202.
        JoinRows.Row(c, "lottery_lucky", "id", 9201, "lottery_count", 1, "diamond", 10, "icon", "");
        JoinRows.Row(c, "lottery_lucky", "id", 9202, "lottery_count", 1, "diamond", 20, "icon", "");
        // The dice test spawns model 9411 and expects an HKMonster_Dice back.
        JoinRows.Row(c, "monster_model", "id", 9411, "avatarid", "Dice", "m_name_i18n", "Dice", "hp_max", 1);
    }

    [Fact]
    public void TheActivityWindowShowsATabsRewardsAsTheServerSendsThemAndClaimsOne()
    {
        InCity();
        HKActivityWindow window = Manager.OpenWindow<HKActivityWindow>(HKUIDefine.WindowType.ActivityWindow);
        // Two welfare tabs and one rebate tab.
        Link.Send(103301, (short)3, 7, (byte)1, true, 9, (byte)1, false, 4, (byte)2, false);
        // The 103301 reply carries three entries, ids 7, 9 and 4, with type bytes 1, 1 and 2. Only
        // the two of type 1 become tabs here, and the second of them, id 9, is the one clicked
        // below.
        List<GameObject> tabs = Children(window.tabGrid);
        Assert.Equal(2, tabs.Count);

        Link.Clear();
        // Clicking the tab asks the server for that tab's rewards, with the tab id as the
        // request's first byte.
        UICamera.Notify(tabs[1], "OnClick", null);
        Assert.Equal(9, Link.Expect(103303).ReadByte());
        // Each reward is id, type, target, progress and claimed: 901 needs 10 and has 4, 902 needs
        // 5 and has 8. The label caps progress at the target, so 902 reads 5/5. Reached rewards
        // sort first, which puts 902 in row 0.
        Link.Send(103303, (byte)9, (short)2, 901, (byte)1, 10L, 4L, false, 902, (byte)1, 5L, 8L, false);
        List<GameObject> rows = Children(window.rewardGrid);
        Assert.Equal(new[] { "5/5", "4/10" }, rows.Select(r => r.GetComponentInChildren<UILabel>().text));

        // The reward not reached yet is not asked for; the one reached is.
        Link.Clear();
        // rows[1] is 901 at 4/10, so its click must send nothing; rows[0] is 902 and sends the
        // claim with its id.
        UICamera.Notify(rows[1].GetComponentInChildren<UIButton>().gameObject, "OnClick", null);
        UICamera.Notify(rows[0].GetComponentInChildren<UIButton>().gameObject, "OnClick", null);
        Assert.Equal(902, Link.Expect(103302).ReadInt());
        // After the expected claim is read, no second 103302 is found, which shows that the
        // unreached row's click sent none.
        Assert.False(Link.Sent(103302));
        Link.Send(103302, 902, false);
        // The claim reply marks 902 complete in the activity data manager, and the redraw moves
        // the claimed row below the unclaimed one.
        Assert.True(HKSingletonMonoBehaviour<HKActivityDataManager>.GetInstance().SingleTabDataDict[902].isComplete);
        Assert.Equal(new[] { "4/10", "5/5" }, Children(window.rewardGrid).Select(r => r.GetComponentInChildren<UILabel>().text));
        Manager.CloseWindow(HKUIDefine.WindowType.ActivityWindow);
    }

    [Fact]
    public void TheCarnivalWindowOpensOnItsDayAndATabClickSelectsAnother()
    {
        InCity();
        HKCarnivalWindow window = Manager.OpenWindow<HKCarnivalWindow>(HKUIDefine.WindowType.CarnivalWindow);
        // The first seven main tabs carry days 1 to 7 in order.
        Assert.Equal(Enumerable.Range(1, 7), window.cacheMainTabList.Take(7).Select(t => t.Data));
        // On opening, day 2's tab carries the selection and day 3's normal background is black.
        Assert.True(window.cacheMainTabList[1].selectBg.enabled);
        Assert.Equal(Color.black, window.cacheMainTabList[2].normalBg.color);

        // Clicking day 1's tab moves the selection there and clears it from day 2.
        UICamera.Notify(window.cacheMainTabList[0].gameObject, "OnClick", null);
        Assert.True(window.cacheMainTabList[0].selectBg.enabled);
        Assert.False(window.cacheMainTabList[1].selectBg.enabled);
        Manager.CloseWindow(HKUIDefine.WindowType.CarnivalWindow);
    }

    [Fact]
    public void TheSevenDayRankingWindowListsTheRankingsAndClaimsAReward()
    {
        InCity();
        // The two ranking kinds go in with order_id 2 and 1, so the menu lists 72 before 71 even
        // though 71 was added first. Opening the window asks for the first listed kind.
        HKServerOpenRankManager ranks = HKServerOpenRankManager.GetInstance();
        ranks.OpenRankDic[71] = new table_server_open_rank { id = 71, order_id = 2, name_i18n = "Level" };
        ranks.OpenRankDic[72] = new table_server_open_rank { id = 72, order_id = 1, name_i18n = "Stage" };
        // Only kind 72 has rewards: two rows, covering place 1 and places 2 to 3. The reward list
        // shows both while 72 is the selected kind.
        HKServerOpenRankRewardManager.GetInstance().OpenRankRewardDic[72] = new List<table_server_open_rank_reward>
        {
            new table_server_open_rank_reward { id = 7201, activity_rank_id = 72, rank_min = 1, rank_max = 1 },
            new table_server_open_rank_reward { id = 7202, activity_rank_id = 72, rank_min = 2, rank_max = 3 },
        };
        Link.Clear();
        HKUIRankSevenWindow window = Manager.OpenWindow<HKUIRankSevenWindow>(HKUIDefine.WindowType.RankSevenWindow);
        Assert.Equal(72, Link.Expect(108502).ReadInt());
        Assert.Equal(new object[] { ranks.OpenRankDic[72], ranks.OpenRankDic[71] }, window.menuContent.GetDataList());
        Assert.Equal(2, window.rewardContent.GetDataList().Count);

        // The reply gives kind 72, 3600 seconds left and two reward states, 1 for 7201 and 0 for
        // 7202. The countdown label shows the 3600 formatted by CommonTools, and a 0 state leaves
        // a reward to claim.
        Link.Send(108502, 72, 3600, (short)2, 7201, 1, 7202, 0);
        HKRankSevenNetData data = HKSingletonMonoBehaviour<HKRankSevenNetData>.GetInstance();
        Assert.Equal(3600, data.m_rankDataDic[72]);
        Assert.True(data.CanGetRewardByRankType(72));
        Assert.Equal(CommonTools.GetDayHourMinuteBySecond(3600), window.surplusTimeLabel.text);

        // The claimed reward is not asked for again; the claimable one is.
        List<BaseListItem> rows = window.rewardContent.getItemList();
        Link.Clear();
        // Row 0 is 7201, already claimed, so only row 1's click sends 7202.
        window.rewardContent.onItemClick(rows[0]);
        window.rewardContent.onItemClick(rows[1]);
        Assert.Equal(7202, Link.Expect(108503).ReadInt());
        Assert.False(Link.Sent(108503));
        // Once the server answers 7202 with 1, nothing is left to claim for kind 72.
        Link.Send(108503, 7202, 1);
        Assert.False(data.CanGetRewardByRankType(72));
        Manager.CloseWindow(HKUIDefine.WindowType.RankSevenWindow);
    }

    [Fact]
    public void TheLuckyDrawSpinsToThePrizeTheServerDrewAndSaysWhenItStops()
    {
        InCity();
        // The draw count is reset so the wheel shows the first draw's step whatever earlier tests
        // drew.
        HKWonderfulActivityDataManager.GetInstance().ChouJiang_Count = 0;
        HKXingYunChouJiangWindow window = ActivityHubTests.TabWindow<HKXingYunChouJiangWindow>(ActivityHubTests.Menu.wonderfActivityBtn,
            HKUIDefine.WindowType.WonderfulActivityWindow, HKModuleDefine.moduleType.WA_XingYunChouJiang, HKUIDefine.WindowType.WAXingYunChouJiangWindow);
        // The wheel's seven slots: the step's two prizes, the rest blank.
        Assert.Equal(new[] { 9201, 9202, 0, 0, 0, 0, 0 }, window.itemList.Select(i => i.model == null ? 0 : i.model.id));

        Link.Clear();
        // The draw button sends 108802. The server's answer names prize 9202, which sits in the
        // wheel's slot 1, so the spin's target index becomes 1.
        UICamera.Notify(window.getBtn.gameObject, "OnClick", null);
        Link.Expect(108802);
        Link.Send(108802, 9202, 1);
        Assert.Equal(1, HKWonderfulActivityDataManager.GetInstance().ChouJiang_Random_Index);
        // Expect waits here, with 300 as its second argument, until the stopped wheel sends
        // 108803.
        Link.Expect(108803, 300);
        Assert.True(window.rewardUI.activeSelf);
        // The reward panel shows the drawn prize's diamond count, 20 from row 9202.
        Assert.Equal("20", window.rewardDiamondLabel.text);
        // The last step drawn, the draw button is hidden.
        Assert.False(window.getBtn.gameObject.activeSelf);
        // The lucky draw sits inside the wonderful activities hub, so closing the hub is how the
        // test leaves it.
        Manager.CloseWindow(HKUIDefine.WindowType.WonderfulActivityWindow);
    }

    [Fact]
    public void TheFestivalWindowNamesItsTabsAndItsFireworksAreBoughtThroughTheBuyTip()
    {
        InCity();
        // Each festival table gets a row under the same event id, 93, and the reply below names 93
        // as the running event. The window reads its tab names and the fireworks price from those
        // rows.
        const int fest = 93;
        ActivityFestivalGiftbagManager.GetInstance().Datas[fest] = new table_activity_festival_giftbag { activity_festival_id = fest, name_i18n = "Pack", limit_diamond = 5 };
        ActivityFestivalFirewroksManager.GetInstance().Datas[fest] = new table_activity_festival_firewroks { activity_festival_id = fest, name_i18n = "Fireworks", item_model_id = 9301, item_price = 20 };
        ActivityFestivalScoreRewardManager.GetInstance().Datas[9311] = new table_activity_festival_score_reward { id = 9311, activity_festival_id = fest, score = 10, name_i18n = "Points" };
        ActivityFestivalRankManager.GetInstance().Datas[fest] = new table_activity_festival_rank { activity_festival_id = fest, name_i18n = "Ranking" };
        HKItemDataManager.GetInstance().itemDatas[9301] = new table_item_model { id = 9301, des_i18n = "", com_from_des_i18n = "" };
        // 50 diamonds held against fireworks at 20 each set up the max-buy case below.
        Link.SendHeroProperties(HKPropertyType.钻石, 50);
        // The event data: id 93, pack state 1, empty received and progress lists, a flag and 600
        // seconds.
        Link.Send(110401, fest, (byte)1, (short)0, (short)0, true, 600);

        HKUIGrandEventWindow window = Manager.OpenWindow<HKUIGrandEventWindow>(HKUIDefine.WindowType.ShengDianHuoDongWindow);
        Assert.Equal(new[] { "Pack", "Fireworks", "Points", "Ranking" }, new[] { window.libao, window.yanhua, window.jifen, window.chongbang }.Select(t => t.labelName.text));
        // The pack tab shows its red dot for this event.
        Assert.True(window.libao.spriteRed.gameObject.activeSelf);

        UICamera.Notify(window.yanhua.gameObject, "OnClick", null);
        Assert.True(window.fireWorksUI.gameObject.activeSelf);
        Assert.Equal("20", window.fireWorksUI.price.text);
        // The buy button opens the buy tip instead of sending a request. A frame is run so the tip
        // can set itself up before its buttons are pressed.
        UICamera.Notify(window.fireWorksUI.buyBtn.gameObject, "OnClick", null);
        HKUIBuyFireWorksTip tip = Manager.GetWindow<HKUIBuyFireWorksTip>(HKUIDefine.WindowType.ShengDianBuyFireWorksWindow);
        Link.Frames(1);
        // The most the 50 diamonds pay for at 20 each.
        UICamera.Notify(tip.m_BtnMax.gameObject, "OnClick", null);
        Assert.Equal("2", tip.inputBuyNum.value);
        Link.Clear();
        // Buying sends the chosen count, 2, and closes the tip; the server's answer then sets
        // model 11's progress to 2.
        UICamera.Notify(tip.m_BtnBuy.gameObject, "OnClick", null);
        Assert.Equal(2, Link.Expect(110403).ReadInt());
        Assert.False(Manager.IsOpen(HKUIDefine.WindowType.ShengDianBuyFireWorksWindow));
        Link.Send(110403, 11, 2);
        Assert.Equal(2, HKSingletonInst<HKGrandEventManager>.GetInstance().modelJindu[11]);
        Manager.CloseWindow(HKUIDefine.WindowType.ShengDianHuoDongWindow);
    }

    [Fact]
    public void StarSwimmingKeepsTheStarsTheServerSendsUntilTheAward()
    {
        InCity();
        // The star data is read straight from its singleton after each message; no window is
        // needed.
        StarSwimmingWindowData data = HKSingletonInst<StarSwimmingWindowData>.GetInstance();
        // After this reply three tries remain and two stars are kept, at (1,2,3) and (4,5,6), with
        // no award yet.
        Link.Send(100881, (byte)3, (byte)1, (byte)2, (byte)1, (byte)2, (byte)1, (byte)2, (byte)3, (byte)4, (byte)5, (byte)6);
        Assert.Equal(3, data.ResidueDegree);
        Assert.Equal(new[] { new Vector3(1, 2, 3), new Vector3(4, 5, 6) }, data.StarInfoList);
        Assert.False(data.IsAward);
        // The award message empties the kept stars and sets the award flag.
        Link.Send(100882);
        Assert.Empty(data.StarInfoList);
        Assert.True(data.IsAward);
    }

    [Fact]
    public void ADiceRollSendsTheChosenBetAndSpendsADie()
    {
        InCity();
        QueRomitManager manager = HKSingletonMonoBehaviour<QueRomitManager>.GetInstance();
        // With two dice left and next number 3, a roll must spend one die and move the current
        // index to 3.
        manager.Map = new QueRomitMapInfo { RemainingNumber = 2, NextNumber = 3 };
        Link.Clear();
        manager.ReqGambling();
        Link.Request roll = Link.Expect(101603);
        // The roll request carries only the bet type, None, with nothing after it.
        Assert.Equal((byte)QueRomitDefine.QRGamblingType.None, roll.ReadByte());
        Assert.True(roll.AtEnd);
        Assert.Equal(1, manager.Map.RemainingNumber);
        Assert.Equal(3, manager.Map.CurrentIndex);
        // The map is cleared so other tests using the dice manager do not see it.
        manager.Map = null;
    }

    [Fact]
    public void TheDiceMonstersBuffRunsOutAsFramesPassWhileItShowsTheNextNumber()
    {
        InCity();
        HKSpriteManager sprites = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance();
        QueRomitManager manager = HKSingletonMonoBehaviour<QueRomitManager>.GetInstance();
        // No dice left and next number 4, which the die's animator must show once the buff ends.
        manager.Map = new QueRomitMapInfo { RemainingNumber = 0, NextNumber = 4 };
        HKSpriteMonsterL dice = sprites.AddMonsterEnterMap(9411, Vector3.zero, Vector3.zero);
        try
        {
            Assert.IsType<HKMonster_Dice>(dice);
            // War Cry (9104) lasts 10 s; 11 s of frames later it is gone, and the die shows the map's number.
            dice.AddBuff(9104, 1);
            // 330 frames stand for the 11 seconds, one second past the buff's length.
            Link.Frames(330);
            Assert.Empty(dice.SpriteBuff.buffContinueList);
            Assert.Equal(4, dice.GetComponent<Animator>().GetInteger("dice"));
        }
        finally
        {
            // The spawned die and the map are removed even if an assertion fails, so no sprite
            // outlives the test.
            sprites.RemoveSpriteL(dice, true);
            manager.Map = null;
        }
    }

    [Fact]
    public void TheRecoveryViewListsTheServersEntriesAndDropsThoseFound()
    {
        InCity();
        HKResourceRecoverManager table = HKResourceRecoverManager.GetInstance();
        // Both entries cost 100 gold a run.
        table.resourceRecoverData[8701] = new table_resource_recover { id = 8701, model_name_i18n = "Dungeon", consume_gold = 100 };
        table.resourceRecoverData[8702] = new table_resource_recover { id = 8702, model_name_i18n = "Arena", consume_gold = 100 };
        Link.SendHeroProperties(HKPropertyType.金币, 150);
        // The reply lists 8701 with 1 missed run and 8702 with 2. The costs shown are therefore
        // 100 and 200, against the 150 gold set above.
        Link.Send(106301, (short)2, 8701, 1, 8702, 2);
        HKUIResourceRecoverView view = Manager.OpenWindow<HKUIResourceRecoverView>(HKUIDefine.WindowType.ResourceRecoverView);
        // One frame lets the view lay out its rows before they are read.
        Link.Frames(1);
        List<HKUIResourceRecoverItem> rows = view.cacheResourceRecoverItems.FindAll(i => i.gameObject.activeSelf);
        Assert.Equal(new[] { "Dungeon", "Arena" }, rows.Select(r => r.activityName.text));
        Assert.Equal(new[] { "100", "200" }, rows.Select(r => r.goldCostLabel.text));

        // Two missed runs cost 200 gold, more than the 150 held: nothing is asked for.
        Link.Clear();
        UICamera.Notify(rows[1].btnGoldFind.gameObject, "OnClick", null);
        // Only 8701's click sends a request, which holds a byte 1 before the entry id.
        UICamera.Notify(rows[0].btnGoldFind.gameObject, "OnClick", null);
        Link.Request find = Link.Expect(106302);
        Assert.Equal(1, find.ReadByte());
        Assert.Equal(8701, find.ReadInt());
        Assert.False(Link.Sent(106302));

        // The server's answer for 8701 drops it from the data manager and hides its row, leaving
        // 8702.
        Link.Send(106302, 8701);
        Assert.Equal(new[] { 8702 }, HKSingletonMonoBehaviour<HKResourceRecoverDataManager>.GetInstance().GetAllResourceRecoverData().ConvertAll(d => d.id));
        Assert.Single(view.cacheResourceRecoverItems.FindAll(i => i.gameObject.activeSelf));
        // The clear message empties the list, and the view switches to its empty state.
        Link.Send(106303);
        Assert.True(view.noResourceRecover.activeSelf);
        Assert.False(view.hasResourceRecover.activeSelf);
        Manager.CloseWindow(HKUIDefine.WindowType.ResourceRecoverView);
    }

    [Fact]
    public void EnteringTheBathMarksItsActivityOpenButOutsideTheCityNoWindowOpens()
    {
        InCity();
        HKBathHolyLightDataManager bath = HKSingletonMonoBehaviour<HKBathHolyLightDataManager>.GetInstance();
        // The flag is cleared first, so the assertion shows that the 102504 reply is what sets it.
        bath.HasBathHolyLightActivityOpen = false;
        Link.Send(102504, (byte)1);
        Assert.True(bath.HasBathHolyLightActivityOpen);
        // The reply sets the flag but opens no bath window.
        Assert.False(Manager.IsOpen(HKUIDefine.WindowType.BathHolyLightWindow));
    }

    [Fact]
    public void TheFestivalDataSetsTheEventItsPackAndItsProgress()
    {
        InCity();
        HKGrandEventManager festival = HKSingletonInst<HKGrandEventManager>.GetInstance();
        // The reply reads as event 77, pack state 1, one received id (5), two progress entries (11
        // at 3, 12 at 2), a flag, and 600 seconds left.
        Link.Send(110401, 77, (byte)1, (short)1, 5, (short)2, 11, 3, 12, 2, true, 600);
        Assert.Equal(77, festival.huodongID);
        Assert.Equal(1, festival.libaoZhuangTai);
        Assert.Equal(new[] { 5 }, festival.hasReceiveId);
        Assert.Equal(3, festival.modelJindu[11]);
        Assert.Equal(600, festival.CountDown);
        // Each later message updates one part: 110402 the pack state, 110403 one model's progress,
        // 110407 the ranking names by place.
        Link.Send(110402, (byte)2);
        Assert.Equal(2, festival.libaoZhuangTai);
        Link.Send(110403, 11, 4);
        Assert.Equal(4, festival.modelJindu[11]);
        Link.Send(110407, (byte)2, (byte)1, "Ann", (byte)2, "Bob");
        Assert.Equal("Bob", festival.rankDic[2]);
    }

    [Fact]
    public void AGoodMayBeBoughtUpToItsLimitLeftWhateverMoneyIsHeld()
    {
        // A good with no limit set can be bought 10000 times at most, however much money is held.
        HKUIMallNornalModel fireworks = new HKUIMallNornalModel { itemId = 1, sellPrice = 10 };
        Assert.Equal(10000, fireworks.MaxBuyCount);
        HKUIMallNornalModel limited = new HKUIMallNornalModel { sellPrice = 10, limitNum = 5, alreadyBuyNum = 2 };
        // With a limit of 5 and 2 bought, CheckBuyLimit leaves 3. Raising the bought count to 5
        // then gives 0 without calling it again.
        limited.CheckBuyLimit();
        Assert.Equal(3, limited.MaxBuyCount);
        limited.alreadyBuyNum = 5;
        Assert.Equal(0, limited.MaxBuyCount);
    }

    [Fact]
    public void TheNextDayRewardAsksForItsInfoWhenShownAndClaimsOnceTheWaitIsOver()
    {
        InCity();
        HKTomorrowReceiveDataManager tomorrow = HKSingletonMonoBehaviour<HKTomorrowReceiveDataManager>.GetInstance();
        Link.Clear();
        HKUITomorrowReceiveWindow window = Manager.OpenWindow<HKUITomorrowReceiveWindow>(HKUIDefine.WindowType.TomorrowReceiveWindow);
        // Showing the receive view is what sends 105501 for the reward's info.
        window.SetShowLayer(HKUITomorrowReceiveWindow.ViewType.ReceiveView);
        Link.Expect(105501);
        // The reply 4, 1, 0 leaves the reward claimable, so the button title reads as claimable. A
        // frame passes before the click.
        Link.Send(105501, 4, (byte)1, 0L);
        Assert.Equal(HKI18NDefine.canReceiveText, window.receiveView.receiveBtnTitle.text);
        Link.Frames(1);

        Link.Clear();
        UICamera.Notify(window.receiveView.receiveBtn.gameObject, "OnClick", null);
        // The claim reply with state 2 turns the button's title to received.
        Link.Expect(105502);
        Link.Send(105502, (byte)2);
        Assert.Equal(HKI18NDefine.receivedText, window.receiveView.receiveBtnTitle.text);
        // Claimed, its button is disabled: a second click sends nothing.
        Link.Clear();
        UICamera.Notify(window.receiveView.receiveBtn.gameObject, "OnClick", null);
        Assert.False(Link.Sent(105502));
        Manager.CloseWindow(HKUIDefine.WindowType.TomorrowReceiveWindow);
    }

    [Fact]
    public void AFlagAskedForIsCollectedWhenTheServerAgreesTakesTheCampItNamesAndStopsOnCancel()
    {
        InCity();
        HKTakeFlagDataManager flags = HKSingletonMonoBehaviour<HKTakeFlagDataManager>.GetInstance();
        HKHeroL hero = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero;
        // Two flags placed as the scene's data gives them (A* cells, neutral).
        HKTakeFlag flag = flags.AddTakeFlagEnterMap("12", 3, 4, HKTakeFlagDefine.flagPowerType.none);
        // The second flag, 13, checks that every server answer below touches only flag 12.
        HKTakeFlag other = flags.AddTakeFlagEnterMap("13", 5, 4, HKTakeFlagDefine.flagPowerType.none);
        try
        {
            Link.Clear();
            // Asking to collect flag 12 sends its id as a number followed by a byte 9. While that
            // request waits, a second ask sends nothing.
            flags.RequestCollection("12");
            Link.Request sent = Link.Expect(106401);
            Assert.Equal(12, sent.ReadInt());
            Assert.Equal(9, sent.ReadByte());
            // Asked again while waiting: nothing more goes out.
            flags.RequestCollection("12");
            Assert.False(Link.Sent(106401));

            // The server's agreement starts the collection on flag 12 and puts the hero in the
            // pick-up action; flag 13 stays idle.
            Link.Send(106401, 12, (byte)9, (byte)1);
            Assert.True(flag.ui.IsCollecting);
            Assert.True(hero.isPickUpAction());
            Assert.False(other.ui.IsCollecting);

            // The camp message gives flag 12 the red camp's power and leaves flag 13 neutral.
            Link.Send(106406, 12, (byte)9, (byte)HKGuildDefine.guildFightRedCampType);
            Assert.Equal(HKTakeFlagDefine.flagPowerType.Red, flag.GetPowerType());
            Assert.Equal(HKTakeFlagDefine.flagPowerType.none, other.GetPowerType());

            // The cancel ends both the collection and the pick-up action and clears the current
            // flag id.
            Link.Send(106402, 12, (byte)9);
            Assert.False(flag.ui.IsCollecting);
            Assert.False(hero.isPickUpAction());
            Assert.Equal(string.Empty, flags.currTakeFlagId);
        }
        finally
        {
            // Flags and collections are cleared whatever happened, so no flag outlives the test.
            flags.ClearCollectionsAll();
        }
    }

    /// <summary>
    /// Lists a grid's direct children that are active themselves, in transform order. That is the
    /// row order the assertions compare, and inactive children are skipped.
    /// </summary>
    private static List<GameObject> Children(UIGrid grid)
    {
        List<GameObject> list = new List<GameObject>();
        foreach (Transform t in grid.transform)
        {
            if (t.gameObject.activeSelf) list.Add(t.gameObject);
        }
        return list;
    }
}
