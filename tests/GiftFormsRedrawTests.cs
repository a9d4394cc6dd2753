using System.Linq;
using Microsoft.Data.Sqlite;
using UnityEngine;
using Xunit;

// The role info's resource bar redraws on event 1020 (the achievements' points), the daily big
// gift's packs are those of the round and day the activity list (109101) sends, and the forms
// window's skill tab selects a skill and asks to upgrade it (105005).
[Collection("data")]
public class GiftFormsRedrawTests
{
    // Poison's (state 3) two skills: Venom, which the hero learns, and Blight, locked.
    private const int Venom = 7601;
    private const int Blight = 7602;

    /// <summary>
    /// Big gift packs of round 2, days 3 and 4, for the big gift's shop row 47 (RechargeStateTests'
    /// row); Poison's two skills and its first advance tier (its level row 3001 is GrowthRows').
    /// </summary>
    public static void AddRows(SqliteConnection c)
    {
        JoinRows.Row(c, "recharge_shop_gift_items", "round", 2, "round_day", 3, "gift_id", 47, "items", "9001#4");
        JoinRows.Row(c, "recharge_shop_gift_items", "round", 2, "round_day", 4, "gift_id", 47, "items", "9001#6");
        int poison = (int)HKSpriteDefine.HKPlayerState.Poison;
        JoinRows.Row(c, "skill", "id", Venom, "skill_name_i18n", "Venom", "skill_icon", "icon_7601", "occupation", poison, "unlock_level", 1);
        JoinRows.Row(c, "turned_jinsheng", "id", poison * 100, "name_i18n", "Bane", "grade", 1, "stage_pro", "1#10&2#20", "power", 30);
        JoinRows.Row(c, "skill", "id", Blight, "skill_name_i18n", "Blight", "skill_icon", "icon_7602", "occupation", poison, "unlock_level", 1);
    }

    private static HKUIManager UI
    {
        get { return HKSingletonMonoBehaviour<HKUIManager>.GetInstance(); }
    }

    private static void Click(Component _button)
    {
        UICamera.Notify(_button.gameObject, "OnClick", null);
        Link.Frames(2);
    }

    // The big gift's entry in the activity list (109101): type, open, template id (the day), start
    // and end time, round.
    private static void SendBigGift(bool _open, int _day, int _round)
    {
        if (_open)
        {
            Link.Send(109101, (byte)1, (int)HKOpenServiceActivityDefine.type.EveryDayBigGift, (byte)1, _day, "10:00", "22:00", _round);
        }
        else
        {
            Link.Send(109101, (byte)1, (int)HKOpenServiceActivityDefine.type.EveryDayBigGift, (byte)0);
        }
    }

    [Fact]
    public void AClaimedAchievementsPointsShowInTheRoleInfosBar()
    {
        RunningGame.InCity();
        // First steps (10 points) claimable.
        Link.Send(106001, (short)2, 7001, 1L, 1500000000000L, (byte)1, 7002, 2L, 0L, (byte)0);
        HKRoleInfoWindow window = UI.OpenWindow<HKRoleInfoWindow>(HKUIDefine.WindowType.RoleInfoWindow);
        Click(window.menuItemAchieve);
        HKTreaSureItem bar = window.treasureManager.GetTreaSureItem(HKTreaSureDefine.TreaSureType.achievePoint);
        int points = HKSingletonMonoBehaviour<HKAchieveDataManager>.GetInstance().GetAllAchieveGotPoint();
        Assert.Equal(HKNumberUtil.CurrencyDisplayRules(points), bar.valueLabel.text);

        Link.Clear();
        HKUIAchieveItem first = window.achieveView.achievesList.AchieveList.GetComponentsInChildren<HKUIAchieveItem>().Single(i => i.achieveName.text == "First steps");
        Click(first.receiveBtn);
        Assert.Equal(7001, Link.Expect(106003).ReadInt());
        Link.Send(106003, 7001, 1L, 1500000000000L, (byte)2);
        Assert.Equal(HKNumberUtil.CurrencyDisplayRules(points + 10), bar.valueLabel.text);
        UI.CloseWindow(HKUIDefine.WindowType.RoleInfoWindow);
    }

    [Fact]
    public void TheBigGiftShowsThePackOfTheServersRoundAndDayAndItsBoughtMark()
    {
        RunningGame.InCity();
        SendBigGift(true, 3, 2);
        Click(ActivityHubTests.Menu.btnDailyGift);
        HKUIDailyGiftWindow window = UI.GetWindow<HKUIDailyGiftWindow>(HKUIDefine.WindowType.DailyGiftWindow);
        HKUIEveryDayBigGift gift = (HKUIEveryDayBigGift)window.GetBaseByModuleType(HKModuleDefine.moduleType.EveryDayBigGift);
        Assert.True(gift.gameObject.activeSelf);
        Assert.Equal("[C7E9EF]4[-]", gift.items[0].items[0].labelHaveNum.text);
        // Bought on round 2, day 3.
        Link.Send(108304, (short)1, 20347);
        Assert.True(gift.items[0].AlreadyReceivedObj.activeSelf);

        // The next day comes while the window is open: its pack, on sale again.
        SendBigGift(true, 4, 2);
        Assert.Equal("[C7E9EF]6[-]", gift.items[0].items[0].labelHaveNum.text);
        Assert.False(gift.items[0].AlreadyReceivedObj.activeSelf);
        Assert.True(gift.items[0].btnBuy.gameObject.activeSelf);
        UI.CloseWindow(HKUIDefine.WindowType.DailyGiftWindow);
        SendBigGift(false, 0, 0);
    }

    [Fact]
    public void ABoughtBigGiftIsMarkedWithNoThrowFromTheEmptySlots()
    {
        RunningGame.InCity();
        SendBigGift(true, 3, 2);
        Click(ActivityHubTests.Menu.btnDailyGift);
        HKUIDailyGiftWindow window = UI.GetWindow<HKUIDailyGiftWindow>(HKUIDefine.WindowType.DailyGiftWindow);
        HKUIEveryDayBigGift gift = (HKUIEveryDayBigGift)window.GetBaseByModuleType(HKModuleDefine.moduleType.EveryDayBigGift);
        // The buy's reply names the pack bought on round 2, day 3; the slots past the packs hold none.
        Assert.Equal("", ReturningPlayerTests.Exceptions(() => Link.Send(108301, 20347)));
        Assert.True(gift.items[0].AlreadyReceivedObj.activeSelf);
        Link.Send(108304, (short)0);
        UI.CloseWindow(HKUIDefine.WindowType.DailyGiftWindow);
        SendBigGift(false, 0, 0);
    }

    [Fact]
    public void ALearnedFormSkillsUpgradeSendsItsIdAndShowsTheNewLevelWhileALockedOneSendsNothing()
    {
        RunningGame.InCity();
        // The hero enters the city again: a new hero object, its forms as they start.
        HKSingletonMonoBehaviour<HKLoadSceneManager>.GetInstance().LoadSceneAsyncByName("HKScene_MainCity");
        RunningGame.UntilInCity("Ann");
        string thrown = ReturningPlayerTests.Exceptions(() =>
        {
            // Poison opens (105002) and the hero learns its Venom at level 2 (100303).
            Link.Send(105002, (byte)HKSpriteDefine.HKPlayerState.Poison, 3001, 10);
            Link.Send(100303, (short)Venom, (short)2);
            UI.CloseWindow(HKUIDefine.WindowType.SkillOpenWin);
            Click(UI.GetWindow<HKMenuWindow>(HKUIDefine.WindowType.MenuWindow).btnShuangSheng);
            SoulWeakenWindow forms = UI.GetWindow<SoulWeakenWindow>(HKUIDefine.WindowType.TrunedWindowTemp);
            SoulWeakenMainBtnInfo poisonBtn = forms.g_ListBtns.GetChildList().Select(t => t.GetComponent<SoulWeakenMainBtnInfo>())
                .Single(b => b.curState == HKSpriteDefine.HKPlayerState.Poison);
            Click(poisonBtn);
            SoulWeakenActiveWindow active = UI.GetWindow<SoulWeakenActiveWindow>(HKUIDefine.WindowType.SoulWeakenActiveWindow);
            Click(active.b_RightMenuSkill);
            SoulWeakenUpSkillPanel panel = active.g_UpSkillPanel.GetComponent<SoulWeakenUpSkillPanel>();
            SoulWeakenSkillBtnInfo[] shown = panel.skillBtnList.Where(b => b.gameObject.activeSelf).ToArray();
            Assert.Equal(new[] { "Venom", "Blight" }, shown.Select(b => b.l_Name.text));
            Assert.All(shown, b => Assert.False(b.s_Selct.gameObject.activeSelf));

            // The locked Blight is selected, but its upgrade is not asked for.
            Link.Clear();
            Click(shown[1]);
            Assert.True(shown[1].s_Selct.gameObject.activeSelf);
            Click(panel.b_UpSkill);
            Assert.False(Link.Sent(105005));

            // Venom: the mark moves to it, and its upgrade goes out with its id.
            Click(shown[0]);
            Assert.Equal(new[] { true, false }, shown.Select(b => b.s_Selct.gameObject.activeSelf));
            Click(panel.b_UpSkill);
            Assert.Equal(Venom, Link.Expect(105005).ReadInt());
            Link.Send(105005, Venom, (short)3);
            Assert.True(panel.gameObject.activeInHierarchy);
            Assert.Equal("LV.3", shown[0].l_Conditon.text);
            Assert.True(shown[0].s_Selct.gameObject.activeSelf);

            // The window keeps its selection when closed: the first form again, as it starts.
            Click(forms.g_ListBtns.GetChild(0));
            Click(forms.btn_CloseSelf);
            Assert.False(UI.IsOpen(HKUIDefine.WindowType.TrunedWindowTemp));
        });
        Assert.Equal(string.Empty, thrown);
    }
}
