using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The welfare jobs (J086-J089) through the running game: a window opened by its type, its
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
        Link.Send(106505, (byte)5, (byte)2, "12:00[12:00,14:00]");
        Assert.Equal(WealReceiveState.CanReceive, HKSingletonMonoBehaviour<HKWealEatMeatDataManager>.GetInstance().EatState);
        Assert.Equal("12:00,14:00", HKSingletonMonoBehaviour<HKWealEatMeatDataManager>.GetInstance().EatMeatTimeStr);
        Assert.True(view.CanRewardFx.gameObject.activeSelf);

        Link.Clear();
        UICamera.Notify(view.EatMeatBtn.gameObject, "OnClick", null);
        Link.Request claim = Link.Expect(106505);
        Assert.Equal((byte)WealGiftType.EatMeat, claim.ReadByte());
        Assert.Equal(0, claim.ReadInt());

        Link.Send(106505, (byte)5, (byte)3, "12:00[12:00,14:00]");
        Assert.Equal(HKI18NDefine.receivedText, view.EatMeatBtnTitle.text);
        Assert.False(view.CanRewardFx.gameObject.activeSelf);
        // The claimed meal's button is disabled: a second click sends nothing.
        Link.Clear();
        UICamera.Notify(view.EatMeatBtn.gameObject, "OnClick", null);
        Assert.False(Link.Sent(106505));
        Manager.CloseWindow(HKUIDefine.WindowType.EatMeatGiftView);
    }

    [Fact]
    public void TheLoginGiftWindowListsTheServersGiftsAndClaimsADay()
    {
        InCity();
        HKGiftWindow window = Manager.OpenWindow<HKGiftWindow>(HKUIDefine.WindowType.GiftWindow);
        Link.Send(106931, (byte)2, (byte)1, "", (byte)1, 0, 0, (byte)2, "", (byte)0, 50, 1000);

        List<HKGiftData> gifts = HKSingletonMonoBehaviour<HKGiftDataManager>.GetInstance().giftDataList;
        Assert.Equal(new[] { 1, 2 }, gifts.ConvertAll(g => g.day));
        Assert.Equal(50, HKSingletonMonoBehaviour<HKGiftDataManager>.GetInstance().GetGiftByDay(2).diamond);
        Assert.Equal(2, window.cacheGiftItemList.FindAll(row => row.gameObject.activeSelf).Count);
        Assert.Equal("Day 1", window.cacheGiftItemList[0].titleLabel.text);
        Assert.Equal("Claimed", window.cacheGiftItemList[0].stateLabel.text);
        Assert.Equal("Claim", window.cacheGiftItemList[1].stateLabel.text);

        Link.Clear();
        UICamera.Notify(window.cacheGiftItemList[1].stateBtn.gameObject, "OnClick", null);
        Assert.Equal(2, Link.Expect(106931).ReadByte());
        Link.Send(106931, (byte)2, (byte)1, "", (byte)1, 0, 0, (byte)2, "", (byte)1, 50, 1000);
        Assert.Equal("Claimed", window.cacheGiftItemList[1].stateLabel.text);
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
        Link.Send(106804, 5, (byte)2, 600, (short)2, 8801, (byte)0, 3, 8802, (byte)1, 10);

        List<HKSevenDayTargetRewardDataItem> day1 = targets.GetTargetRewardDatasByDayAndType(1, 1);
        Assert.Equal(new[] { 8802, 8801 }, day1.ConvertAll(t => t.Id));
        Assert.Equal(SevenDayTargetRewardState.Complete, day1[0].State);
        Assert.Equal(SevenDayTargetRewardState.NoComplete, day1[1].State);
        Assert.True(targets.GetDayTabItemCanShowRed(1));
        Assert.Equal(2, targets.HasPassedDayNum);

        Link.Send(106804, 5, (byte)2, 600, (short)1, 8802, (byte)2, 10);
        Assert.Equal(SevenDayTargetRewardState.GotReward, targets.GetTargetRewardDatasByDayAndType(1, 1)[1].State);
        Assert.False(targets.GetDayTabItemCanShowRed(1));
    }

    [Fact]
    public void AFundChestWithAnExtraPartIsCollectedOnlyWhenBothPartsAre()
    {
        InCity();
        HKGrowFundDataManager fund = HKSingletonMonoBehaviour<HKGrowFundDataManager>.GetInstance();
        fund.LoadGrowFundTableDeal(new table_growth_fund { id = 8901, level = 1, reward_diamond = 100 });
        fund.LoadGrowFundTableDeal(new table_growth_fund { id = 8902, level = 2, reward_diamond = 200, reward_diamond_add = 50 });
        Link.Send(104701, false, 3, "2019-8-9", "2019-8-22");
        Assert.False(fund.IsIBuyedGrowFund);
        Assert.Equal(3, fund.BuyedGrowFundWealNum);
        Assert.Contains("2019-8-22", fund.GetActivityTime());

        Link.Send(104702, (short)2, 8901, (byte)1, (byte)0, 8902, (byte)1, (byte)0);
        List<HKGrowFundRewardBackDataItem> chests = fund.GetGrowFundListSorted().FindAll(c => c.Id > 8900);
        Assert.Equal(new[] { 8902, 8901 }, chests.ConvertAll(c => c.Id));
        Assert.Equal(SevenDayTargetRewardState.NoComplete, chests[0].ItemState);
        Assert.Equal(SevenDayTargetRewardState.GotReward, chests[1].ItemState);

        Link.Send(104702, (short)1, 8902, (byte)0, (byte)1);
        Assert.Equal(SevenDayTargetRewardState.GotReward, chests[0].ItemState);
    }
}
