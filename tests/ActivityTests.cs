using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using XLuaTest;
using Xunit;

// The event jobs (J090-J100) through the running game: a window opened by its type, its button
// clicked as the host does, the request read at the server end and the reply sent back.
[Collection("data")]
public class ActivityTests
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
    public void TheActivityWindowShowsATabsRewardsAsTheServerSendsThemAndClaimsOne()
    {
        InCity();
        HKActivityWindow window = Manager.OpenWindow<HKActivityWindow>(HKUIDefine.WindowType.ActivityWindow);
        // Two welfare tabs and one rebate tab.
        Link.Send(103301, (short)3, 7, (byte)1, true, 9, (byte)1, false, 4, (byte)2, false);
        List<GameObject> tabs = Children(window.tabGrid);
        Assert.Equal(2, tabs.Count);

        Link.Clear();
        UICamera.Notify(tabs[1], "OnClick", null);
        Assert.Equal(9, Link.Expect(103303).ReadByte());
        Link.Send(103303, (byte)9, (short)2, 901, (byte)1, 10L, 4L, false, 902, (byte)1, 5L, 8L, false);
        List<GameObject> rows = Children(window.rewardGrid);
        Assert.Equal(new[] { "5/5", "4/10" }, rows.Select(r => r.GetComponentInChildren<UILabel>().text));

        // The reward not reached yet is not asked for; the one reached is.
        Link.Clear();
        UICamera.Notify(rows[1].GetComponentInChildren<UIButton>().gameObject, "OnClick", null);
        UICamera.Notify(rows[0].GetComponentInChildren<UIButton>().gameObject, "OnClick", null);
        Assert.Equal(902, Link.Expect(103302).ReadInt());
        Assert.False(Link.Sent(103302));
        Link.Send(103302, 902, false);
        Assert.True(HKSingletonMonoBehaviour<HKActivityDataManager>.GetInstance().SingleTabDataDict[902].isComplete);
        Assert.Equal(new[] { "4/10", "5/5" }, Children(window.rewardGrid).Select(r => r.GetComponentInChildren<UILabel>().text));
        Manager.CloseWindow(HKUIDefine.WindowType.ActivityWindow);
    }

    [Fact]
    public void StarSwimmingKeepsTheStarsTheServerSendsUntilTheAward()
    {
        InCity();
        StarSwimmingWindowData data = HKSingletonInst<StarSwimmingWindowData>.GetInstance();
        Link.Send(100881, (byte)3, (byte)1, (byte)2, (byte)1, (byte)2, (byte)1, (byte)2, (byte)3, (byte)4, (byte)5, (byte)6);
        Assert.Equal(3, data.ResidueDegree);
        Assert.Equal(new[] { new Vector3(1, 2, 3), new Vector3(4, 5, 6) }, data.StarInfoList);
        Assert.False(data.IsAward);
        Link.Send(100882);
        Assert.Empty(data.StarInfoList);
        Assert.True(data.IsAward);
    }

    [Fact]
    public void ADiceRollSendsTheChosenBetAndSpendsADie()
    {
        InCity();
        QueRomitManager manager = HKSingletonMonoBehaviour<QueRomitManager>.GetInstance();
        manager.Map = new QueRomitMapInfo { RemainingNumber = 2, NextNumber = 3 };
        Link.Clear();
        manager.ReqGambling();
        Link.Request roll = Link.Expect(101603);
        Assert.Equal((byte)QueRomitDefine.QRGamblingType.None, roll.ReadByte());
        Assert.True(roll.AtEnd);
        Assert.Equal(1, manager.Map.RemainingNumber);
        Assert.Equal(3, manager.Map.CurrentIndex);
        manager.Map = null;
    }

    [Fact]
    public void TheRecoveryViewListsTheServersEntriesAndDropsThoseFound()
    {
        InCity();
        Link.Send(106301, (short)2, 8701, 2, 8702, 1);
        HKUIResourceRecoverView view = Manager.OpenWindow<HKUIResourceRecoverView>(HKUIDefine.WindowType.ResourceRecoverView);
        Assert.Equal(2, view.cacheResourceRecoverItems.FindAll(i => i.gameObject.activeSelf).Count);
        Assert.True(HKSingletonMonoBehaviour<HKResourceRecoverDataManager>.GetInstance().HasResourceRecoverData());

        Link.Send(106302, 8701);
        Assert.Equal(new[] { 8702 }, HKSingletonMonoBehaviour<HKResourceRecoverDataManager>.GetInstance().GetAllResourceRecoverData().ConvertAll(d => d.id));
        Assert.Single(view.cacheResourceRecoverItems.FindAll(i => i.gameObject.activeSelf));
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
        bath.HasBathHolyLightActivityOpen = false;
        Link.Send(102504, (byte)1);
        Assert.True(bath.HasBathHolyLightActivityOpen);
        Assert.False(Manager.IsOpen(HKUIDefine.WindowType.BathHolyLightWindow));
    }

    [Fact]
    public void TheFestivalDataSetsTheEventItsPackAndItsProgress()
    {
        InCity();
        HKGrandEventManager festival = HKSingletonInst<HKGrandEventManager>.GetInstance();
        Link.Send(110401, 77, (byte)1, (short)1, 5, (short)2, 11, 3, 12, 2, true, 600);
        Assert.Equal(77, festival.huodongID);
        Assert.Equal(1, festival.libaoZhuangTai);
        Assert.Equal(new[] { 5 }, festival.hasReceiveId);
        Assert.Equal(3, festival.modelJindu[11]);
        Assert.Equal(600, festival.CountDown);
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
        HKUIMallNornalModel fireworks = new HKUIMallNornalModel { itemId = 1, sellPrice = 10 };
        Assert.Equal(10000, fireworks.MaxBuyCount);
        HKUIMallNornalModel limited = new HKUIMallNornalModel { sellPrice = 10, limitNum = 5, alreadyBuyNum = 2 };
        limited.CheckBuyLimit();
        Assert.Equal(3, limited.MaxBuyCount);
        limited.alreadyBuyNum = 5;
        Assert.Equal(0, limited.MaxBuyCount);
    }

    [Fact]
    public void TheNextDayRewardInfoSetsItsStageStateAndWait()
    {
        InCity();
        HKTomorrowReceiveDataManager tomorrow = HKSingletonMonoBehaviour<HKTomorrowReceiveDataManager>.GetInstance();
        Link.Send(105501, 4, (byte)1, 90L);
        Assert.Equal(4, tomorrow.CurrStageId);
        Assert.Equal(HKTomorrowReceiveDataManager.ReceiveStateType.NoReceive, tomorrow.ReceiveState);
        Assert.Equal(90L, tomorrow.LastTime);
        Link.Send(105502, (byte)2);
        Assert.Equal(HKTomorrowReceiveDataManager.ReceiveStateType.Received, tomorrow.ReceiveState);
    }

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
