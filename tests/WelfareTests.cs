/*
 * Drives the welfare screens inside the running game: the meal, power, login gift, seven-day
 * target, growth fund and limit shop views. Each test enters the city and then seeds table rows
 * straight into a data manager where needed. It sends a state reply through Link, opens or reads
 * the view, clicks a control and checks the request it produced, then sends the reply that
 * follows. Data lists fetched before a reply are read again afterwards to show that the items are
 * updated in place, and rows that a reply re-sorts are looked up again by position.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The welfare jobs through the running game: a window opened by its type, its
// button clicked as the host does, the request read at the server end and the reply sent back.
[Collection("data")]
public class WelfareTests
{
    private static HKUIManager Manager
    {
        get { return HKSingletonMonoBehaviour<HKUIManager>.GetInstance(); }
    }

    private static void InCity()
    {
        RunningGame.InCity();
    }

    [Fact]
    public void TheMealTabShowsTheServersStateAndClaimsTheMealOnce()
    {
        InCity();
        HKUIWealEatMeatView view = Manager.OpenWindow<HKUIWealEatMeatView>(HKUIDefine.WindowType.EatMeatGiftView);
        // The reply is a gift-type byte, a state byte and a time string. State 2 reads as
        // CanReceive, and the manager keeps only the bracketed part of the string.
        Link.Send(106505, (byte)5, (byte)2, "12:00[12:00,14:00]");
        Assert.Equal(WealReceiveState.CanReceive, HKSingletonMonoBehaviour<HKWealEatMeatDataManager>.GetInstance().EatState);
        Assert.Equal("12:00,14:00", HKSingletonMonoBehaviour<HKWealEatMeatDataManager>.GetInstance().EatMeatTimeStr);
        Assert.True(view.CanRewardFx.gameObject.activeSelf);

        Link.Clear();
        UICamera.Notify(view.EatMeatBtn.gameObject, "OnClick", null);
        Link.Request claim = Link.Expect(106505);
        Assert.Equal((byte)WealGiftType.EatMeat, claim.ReadByte());
        // The claim carries the meal's type and then an int that is 0 for the meal.
        Assert.Equal(0, claim.ReadInt());

        // The same reply with state 3 marks the meal as received.
        Link.Send(106505, (byte)5, (byte)3, "12:00[12:00,14:00]");
        Assert.Equal(HKI18NDefine.receivedText, view.EatMeatBtnTitle.text);
        Assert.False(view.CanRewardFx.gameObject.activeSelf);
        // The claimed meal's button is disabled: a second click sends nothing.
        Link.Clear();
        UICamera.Notify(view.EatMeatBtn.gameObject, "OnClick", null);
        // Nothing is sent, since the disabled button ignores the click.
        Assert.False(Link.Sent(106505));
        Manager.CloseWindow(HKUIDefine.WindowType.EatMeatGiftView);
    }

    [Fact]
    public void ThePowerTabListsTheGiftsReachedFirstAndOnlyAPowerStateRefreshesIt()
    {
        InCity();
        long power = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.power;
        HKWealPowerUpLevelDataManager gifts = HKSingletonMonoBehaviour<HKWealPowerUpLevelDataManager>.GetInstance();
        // The two rows are set against the hero's current power P. Row 8601 needs P + 1000, and
        // row 8602 needs exactly P, which already counts as reached.
        gifts.InitPowerUpllevelData(new table_wel_power_uplevel { id = 8601, type = 1, value = power + 1000, name_i18n = "Far" });
        gifts.InitPowerUpllevelData(new table_wel_power_uplevel { id = 8602, type = 1, value = power, name_i18n = "Near" });
        // The power state starts with a count of 0 claimed ids.
        Link.Send(106505, (byte)1, (short)0);
        HKUIWealFightPowerGiftView view = Manager.OpenWindow<HKUIWealFightPowerGiftView>(HKUIDefine.WindowType.FightPowerGiftView);
        Link.Frames(1);
        AdvenceListContent list = view.powerViewModel.powerContent;
        // The reached gift 8602 is sorted ahead of the one not yet reached.
        Assert.Equal(new[] { 8602, 8601 }, list.GetDataList().ConvertAll(d => ((HKWealPowerUpLevelDataItem)d).Id));
        Assert.Equal(WealReceiveState.CanReceive, gifts.powerDic[8602].ReceiveState);

        Link.Clear();
        UICamera.Notify(((HKUIWealPowerUpLevelItem)list.GetItem(0)).btnGot.gameObject, "OnClick", null);
        Link.Request claim = Link.Expect(106505);
        Assert.Equal((byte)WealRewardType.Power, claim.ReadByte());
        // The claim is the power reward type followed by the gift id.
        Assert.Equal(8602, claim.ReadInt());

        // A meal state (its own type number) leaves the power list as it is; the power state
        // rebuilds it, the gift claimed last.
        List<object> shown = list.GetDataList();
        Link.Send(106505, (byte)WealGiftType.EatMeat, (byte)1, "");
        // Assert.Same checks that the very same list object is still in place, so the meal reply
        // did not rebuild it.
        Assert.Same(shown, list.GetDataList());
        Link.Send(106505, (byte)1, (short)1, 8602);
        // With 8602 listed as claimed, it sorts after the unclaimed 8601.
        Assert.Equal(new[] { 8601, 8602 }, list.GetDataList().ConvertAll(d => ((HKWealPowerUpLevelDataItem)d).Id));
        Assert.Equal(HKI18NDefine.YilingquBtnTitle, ((HKUIWealPowerUpLevelItem)list.GetItem(1)).gotBtnTitle.text);
        Manager.CloseWindow(HKUIDefine.WindowType.FightPowerGiftView);
    }

    [Fact]
    public void TheLoginGiftWindowListsTheServersGiftsAndClaimsADay()
    {
        InCity();
        HKGiftWindow window = Manager.OpenWindow<HKGiftWindow>(HKUIDefine.WindowType.GiftWindow);
        // The reply lists days 1 and 2. The byte just before 50 is day 2's claimed flag, 0 here.
        Link.Send(106931, (byte)2, (byte)1, "", (byte)1, 0, 0, (byte)2, "", (byte)0, 50, 1000);

        List<HKGiftData> gifts = HKSingletonMonoBehaviour<HKGiftDataManager>.GetInstance().giftDataList;
        Assert.Equal(new[] { 1, 2 }, gifts.ConvertAll(g => g.day));
        Assert.Equal(50, HKSingletonMonoBehaviour<HKGiftDataManager>.GetInstance().GetGiftByDay(2).diamond);
        // Only rows for the two days are active; cached rows beyond them stay hidden.
        Assert.Equal(2, window.cacheGiftItemList.FindAll(row => row.gameObject.activeSelf).Count);
        Assert.Equal("Day 1", window.cacheGiftItemList[0].titleLabel.text);
        Assert.Equal("Claimed", window.cacheGiftItemList[0].stateLabel.text);
        Assert.Equal("Claim", window.cacheGiftItemList[1].stateLabel.text);

        Link.Clear();
        UICamera.Notify(window.cacheGiftItemList[1].stateBtn.gameObject, "OnClick", null);
        // The click on day 2's row sends the day as a single byte.
        Assert.Equal(2, Link.Expect(106931).ReadByte());
        // This reply is the first one with only day 2's flag changed from 0 to 1.
        Link.Send(106931, (byte)2, (byte)1, "", (byte)1, 0, 0, (byte)2, "", (byte)1, 50, 1000);
        Assert.Equal("Claimed", window.cacheGiftItemList[1].stateLabel.text);
        // With both days claimed, no gift is left to claim.
        Assert.False(HKSingletonMonoBehaviour<HKGiftDataManager>.GetInstance().HasActiveGift());
        Manager.CloseWindow(HKUIDefine.WindowType.GiftWindow);
    }

    [Fact]
    public void ASevenDayTargetReachedIsClaimableFirstAndLightsItsDayUntilClaimed()
    {
        InCity();
        HKSevenDayTargetDataManager targets = HKSingletonMonoBehaviour<HKSevenDayTargetDataManager>.GetInstance();
        targets.LoadSevenDayAimDataDeal(new table_sevenday_aim { id = 8801, round = 5, day_create = 1, page_lable_type = 1, type_params = "10" });
        targets.LoadSevenDayAimDataDeal(new table_sevenday_aim { id = 8802, round = 5, day_create = 1, page_lable_type = 1, type_params = "10" });
        // Round 5 with 2 days passed. Target 8801 has state 0 and progress 3; target 8802 has
        // state 1 and progress 10 of its goal of 10.
        Link.Send(106804, 5, (byte)2, 600, (short)2, 8801, (byte)0, 3, 8802, (byte)1, 10);

        List<HKSevenDayTargetRewardDataItem> day1 = targets.GetTargetRewardDatasByDayAndType(1, 1);
        // The reached target 8802 is sorted ahead of 8801.
        Assert.Equal(new[] { 8802, 8801 }, day1.ConvertAll(t => t.Id));
        Assert.Equal(SevenDayTargetRewardState.Complete, day1[0].State);
        Assert.Equal(SevenDayTargetRewardState.NoComplete, day1[1].State);
        // Day 1 shows a red dot while one of its targets can be claimed.
        Assert.True(targets.GetDayTabItemCanShowRed(1));
        Assert.Equal(2, targets.HasPassedDayNum);

        Link.Send(106804, 5, (byte)2, 600, (short)1, 8802, (byte)2, 10);
        // After the claim reply, 8802 moves to index 1 and its dot goes out.
        Assert.Equal(SevenDayTargetRewardState.GotReward, targets.GetTargetRewardDatasByDayAndType(1, 1)[1].State);
        Assert.False(targets.GetDayTabItemCanShowRed(1));
    }

    [Fact]
    public void AFundChestWithAnExtraPartIsCollectedOnlyWhenBothPartsAre()
    {
        InCity();
        HKGrowFundDataManager fund = HKSingletonMonoBehaviour<HKGrowFundDataManager>.GetInstance();
        fund.LoadGrowFundTableDeal(new table_growth_fund { id = 8901, level = 1, reward_diamond = 100 });
        // Only 8902 has an extra diamond part.
        fund.LoadGrowFundTableDeal(new table_growth_fund { id = 8902, level = 2, reward_diamond = 200, reward_diamond_add = 50 });
        Link.Send(104701, false, 3, "2019-8-9", "2019-8-22");
        Assert.False(fund.IsIBuyedGrowFund);
        Assert.Equal(3, fund.BuyedGrowFundWealNum);
        // The activity time text includes the end date from the reply.
        Assert.Contains("2019-8-22", fund.GetActivityTime());

        Link.Send(104702, (short)2, 8901, (byte)1, (byte)0, 8902, (byte)1, (byte)0);
        List<HKGrowFundRewardBackDataItem> chests = fund.GetGrowFundListSorted().FindAll(c => c.Id == 8901 || c.Id == 8902);
        // Chest 8902 receives the same bytes (1, 0) as 8901 yet is not collected, so it is sorted
        // first. 8901 has no extra part and counts as collected.
        Assert.Equal(new[] { 8902, 8901 }, chests.ConvertAll(c => c.Id));
        Assert.Equal(SevenDayTargetRewardState.NoComplete, chests[0].ItemState);
        Assert.Equal(SevenDayTargetRewardState.GotReward, chests[1].ItemState);

        Link.Send(104702, (short)1, 8902, (byte)0, (byte)1);
        // After a second reply with (0, 1) for 8902, the chest fetched earlier now reads
        // GotReward, so the items are updated in place.
        Assert.Equal(SevenDayTargetRewardState.GotReward, chests[0].ItemState);
    }

    [Fact]
    public void TheFundWindowListsTheChestsReachedAndClaimsOne()
    {
        InCity();
        HKGrowFundDataManager fund = HKSingletonMonoBehaviour<HKGrowFundDataManager>.GetInstance();
        fund.LoadGrowFundTableDeal(new table_growth_fund { id = 8911, level = 1, reward_diamond = 100 });
        // Level 999 is left out of reach and level 1 is reached, which gives one chest of each.
        fund.LoadGrowFundTableDeal(new table_growth_fund { id = 8912, level = 999, reward_diamond = 300 });
        Link.Send(104701, true, 7, "2019-8-9", "2019-8-22");
        GameCoreLib.HKUIGrowFundWindow window = Manager.OpenWindow<GameCoreLib.HKUIGrowFundWindow>(HKUIDefine.WindowType.GrowFundWindow);
        Link.Frames(1);
        List<HKGrowFundRewardBackDataItem> chests = fund.GetGrowFundListSorted();
        // Rows are looked up by their position in the sorted list.
        GameCoreLib.HKUIGrowFundRewardBackItem reached = FundRow(window, chests.FindIndex(c => c.Id == 8911));
        GameCoreLib.HKUIGrowFundRewardBackItem far = FundRow(window, chests.FindIndex(c => c.Id == 8912));
        Assert.Equal("100", reached.diamondLabel.text);
        Assert.Equal("300", far.diamondLabel.text);
        Assert.Equal(SevenDayTargetRewardState.Complete, chests.Find(c => c.Id == 8911).ItemState);

        // The chest not reached has its button disabled; the reached one is asked for.
        Link.Clear();
        UICamera.Notify(far.receiveBtnNormal.gameObject, "OnClick", null);
        UICamera.Notify(reached.receiveBtnNormal.gameObject, "OnClick", null);
        // The click on the out-of-reach chest comes first and sends nothing. The one request seen
        // is 8911 followed by a 0 byte.
        Link.Request claim = Link.Expect(104702);
        Assert.Equal(8911, claim.ReadInt());
        Assert.Equal(0, claim.ReadByte());
        // Once Expect has taken the one request, no second 104702 is left.
        Assert.False(Link.Sent(104702));

        Link.Send(104702, (short)1, 8911, (byte)1, (byte)0);
        Assert.Equal(SevenDayTargetRewardState.GotReward, chests.Find(c => c.Id == 8911).ItemState);
        // The claim can move the chest within the sort, so its position is found again.
        int at = fund.GetGrowFundListSorted().FindIndex(c => c.Id == 8911);
        Assert.True(FundRow(window, at).receivedFlagNormal.gameObject.activeSelf);
        Manager.CloseWindow(HKUIDefine.WindowType.GrowFundWindow);
    }

    [Fact]
    public void TheSevenDayTargetWindowShowsTheDaysTargetsAndClaimsAReachedOne()
    {
        InCity();
        HKSevenDayTargetDataManager targets = HKSingletonMonoBehaviour<HKSevenDayTargetDataManager>.GetInstance();
        targets.LoadSevenDayAimDataDeal(new table_sevenday_aim { id = 8811, round = 6, day_create = 1, page_lable_type = 1, type_params = "5", aim_desc_i18n = "Kill" });
        targets.LoadSevenDayAimDataDeal(new table_sevenday_aim { id = 8812, round = 6, day_create = 1, page_lable_type = 1, type_params = "3", aim_desc_i18n = "Win" });
        // Round 6, day 1. Target 8811 stands at 2 of 5 and target 8812 is reached at 3 of 3.
        Link.Send(106804, 6, (byte)1, 600, (short)2, 8811, (byte)0, 2, 8812, (byte)1, 3);
        HKUISevenDayTargetWindow window = Manager.OpenWindow<HKUISevenDayTargetWindow>(HKUIDefine.WindowType.SevenDayTargetWindow);
        Link.Frames(1);
        List<HKUISevenDayTargetRewardItem> rows = TargetRows(window);
        // Each row is the description plus (progress/goal) inside an NGUI colour tag. The reached
        // target comes first with one colour, the other with another.
        Assert.Equal(new[] { "[28e299]Win(3/3)[-]", "[ff5656]Kill(2/5)[-]" }, rows.ConvertAll(r => r.targetDesLabel.text));
        Assert.True(window.bottomTabList[0].isShowRedDot());

        // The target not reached is not asked for; the reached one is.
        Link.Clear();
        UICamera.Notify(rows[1].getRewardBtn.gameObject, "OnClick", null);
        UICamera.Notify(rows[0].getRewardBtn.gameObject, "OnClick", null);
        // Only the reached target's click sends a request, with its id 8812.
        Assert.Equal(8812, Link.Expect(106804).ReadInt());
        Assert.False(Link.Sent(106804));
        Link.Send(106804, 6, (byte)1, 600, (short)1, 8812, (byte)2, 3);
        // The rows are read again, since the claimed target now sits second.
        Assert.True(TargetRows(window)[1].gotFlagSprite.gameObject.activeSelf);
        Assert.False(window.bottomTabList[0].isShowRedDot());
        Manager.CloseWindow(HKUIDefine.WindowType.SevenDayTargetWindow);
    }

    [Fact]
    public void TheSevenDayTargetLimitShopWithOneOfferCentresItWithNeitherArrow()
    {
        InCity();
        HKSingletonMonoBehaviour<HKSevenDayTargetDataManager>.GetInstance().LoadShopSevenDayDataDeal(
            new table_shop_sevenday { id = 8851, round = 7, day_create = 1, item_id = 9001, item_count = 1, price_original = 10, price_discount = 5 });
        // Round 7, day 1: its limit shop holds one offer, which is centred with no arrow to show.
        Link.Send(106804, 7, (byte)1, 600, (short)0);
        HKUISevenDayTargetWindow window = Manager.OpenWindow<HKUISevenDayTargetWindow>(HKUIDefine.WindowType.SevenDayTargetWindow);
        Link.Frames(1);
        // The fourth top tab opens the limit shop view.
        UICamera.Notify(window.topTabList[3].gameObject, "OnClick", null);
        // Ten frames pass before the arrows are checked, after the view has laid out its single
        // offer.
        Link.Frames(10);
        Assert.False(window.limitShopView.preBtn.gameObject.activeSelf);
        Assert.False(window.limitShopView.nextBtn.gameObject.activeSelf);
        Manager.CloseWindow(HKUIDefine.WindowType.SevenDayTargetWindow);
    }

    /// <summary>
    /// Finds a fund row by its child name, which is the row's index as text. Callers pass indices
    /// from GetGrowFundListSorted.
    /// </summary>
    private static GameCoreLib.HKUIGrowFundRewardBackItem FundRow(GameCoreLib.HKUIGrowFundWindow window, int index)
    {
        return window.firstView.growFundGrid.transform.Find(index.ToString()).GetComponent<GameCoreLib.HKUIGrowFundRewardBackItem>();
    }

    /// <summary>
    /// Collects the reward rows in child order and skips inactive children, so hidden spare rows
    /// never count toward the indices used by the tests.
    /// </summary>
    private static List<HKUISevenDayTargetRewardItem> TargetRows(HKUISevenDayTargetWindow window)
    {
        List<HKUISevenDayTargetRewardItem> rows = new List<HKUISevenDayTargetRewardItem>();
        foreach (Transform t in window.targetRewardView.rewardGrid.transform)
        {
            if (t.gameObject.activeSelf) rows.Add(t.GetComponent<HKUISevenDayTargetRewardItem>());
        }
        return rows;
    }
}
