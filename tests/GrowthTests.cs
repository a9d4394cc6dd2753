/*
 * Drives the role growth features through the running game: most tests open a window through the
 * UI manager, click a control as the host's UI camera would, read the request the click sent at
 * the server end, then send replies and check the data managers and labels. GrowthRuleTests covers
 * rules those replies rest on, some with no window opened. The managers are singletons kept across
 * every test in the "data" collection. So a test calls Link.Clear before the click it checks, and
 * many tests close their windows or reset what they changed so later tests start alike.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The role growth jobs through the running game: a window opened by its type, its
// button clicked as the host does, the request read at the server end and the reply sent back.
[Collection("data")]
public class GrowthTests
{
    /// <summary>
    /// Looked up on each use, so the manager is whichever instance the running game holds at that
    /// moment.
    /// </summary>
    private static HKUIManager Manager
    {
        get { return HKSingletonMonoBehaviour<HKUIManager>.GetInstance(); }
    }

    /// <summary>The running game with the hero in the main city; gives the hero.</summary>
    public static HKHeroL InCity()
    {
        RunningGame.InCity();
        return HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero;
    }

    private static void Click(Component _button)
    {
        // Sends OnClick straight to the control and lets no frames pass, so a test that needs a
        // frame's work after a click calls Link.Frames itself.
        UICamera.Notify(_button.gameObject, "OnClick", null);
    }

    [Fact]
    public void TheRoleWindowsPeerageTabTakesTheSalaryAndTheServerTurnsItToReceived()
    {
        InCity();
        HKRoleInfoWindow window = Manager.OpenWindow<HKRoleInfoWindow>(HKUIDefine.WindowType.RoleInfoWindow);
        Click(window.menuItemPeerag);
        Assert.True(window.m_peeragView.gameObject.activeSelf);
        HKPeeragDataManager peerag = HKSingletonMonoBehaviour<HKPeeragDataManager>.GetInstance();
        // Set to true first so the false that 103404 carries is shown to change it, not just left
        // at its default.
        peerag.CanReward = true;
        Link.Send(103404, false);
        Assert.False(peerag.CanReward);
        // The last field, 340, becomes the peerage coin count and the tab's today-honour label.
        Link.Send(103405, 12, 2, 340);
        Assert.Equal(340, peerag.JueweiBi);
        Assert.Equal("340", window.m_peeragView.todayHonorValue.text);
        Manager.CloseWindow(HKUIDefine.WindowType.RoleInfoWindow);
    }

    [Fact]
    public void ASkillTheServerFirstTeachesIsQueuedInTheUnlockPopupAndAKeyChangeMovesIt()
    {
        InCity();
        HKSpellNetData spells = HKSingletonMonoBehaviour<HKSpellNetData>.GetInstance();
        // Cleared so 7301 is unknown when the first 100303 comes: that first teaching fills the
        // unlock popup, and the second only raises it to level 2.
        spells.Clear();
        Link.Send(100303, (short)7301, (short)1);
        Link.Send(100303, (short)7301, (short)2);
        Assert.Equal(2, spells.GetSpellItemDataById(7301).level);
        HKSkillOpenUI popup = Manager.GetWindow<HKSkillOpenUI>(HKUIDefine.WindowType.SkillOpenWin);
        Assert.Equal("[f5e8d4]Whirl[-]", popup.skillLaebl.text);
        Assert.Equal("[00e7a3]Spins the blade[-]", popup.skillDescLabel.text);

        // 7302 arrives by 100313, then both skills are put on key 4 in turn. The later one holds
        // the key and 7301's key drops to 0.
        Link.Send(100313, (short)7302, (short)1);
        Link.Send(100308, (short)7301, (byte)4);
        Link.Send(100308, (short)7302, (byte)4);
        Assert.Equal(7302, spells.GetKeyInlaySpellId(4));
        Assert.Equal(0, spells.GetSpellItemDataById(7301).key);
        Manager.CloseWindow(HKUIDefine.WindowType.SkillOpenWin);
    }

    [Fact]
    public void AComposedWingCanBeWornAndTheWornOneTakesTheFlag()
    {
        InCity();
        HKUIWingWindow window = Manager.OpenWindow<HKUIWingWindow>(HKUIDefine.WindowType.WingWindow);
        HKWingDataManager wings = HKSingletonMonoBehaviour<HKWingDataManager>.GetInstance();
        // Two compose replies: wing 31 is got, and wing 32 is got at level 1, and the window shows
        // the compose success text.
        Link.Send(105402, 31);
        Link.Send(105402, 32);
        Assert.Equal(HKWingItemData.WingGotState.GotState, wings.GetWingItemById(31).GotState);
        Assert.Equal(1, wings.GetWingItemById(32).Level);
        Assert.Equal(HKI18NDefine.wingSuccessHechengText, window.succeedLabel.text);

        // Chosen directly so the put-on button's request names wing 32.
        window.currWingData = wings.GetWingItemById(32);
        Link.Clear();
        Click(window.putOnBtn);
        Assert.Equal(32, Link.Expect(105405).ReadInt());
        // Two wear replies in a row: only the last one is worn, and wing 31 goes back to got.
        Link.Send(105405, 31);
        Link.Send(105405, 32);
        Assert.Equal(HKWingItemData.WingGotState.GotState, wings.GetWingItemById(31).GotState);
        Assert.Equal(HKWingItemData.WingGotState.WearingState, wings.GetWingItemById(32).GotState);
        // The info part beside the wing list flags the worn wing only.
        Click(window.mainView.GetWingPicItemById(31));
        Assert.False(window.mainView.wingInfoPart.wearingFlag.gameObject.activeSelf);
        Click(window.mainView.GetWingPicItemById(32));
        Assert.True(window.mainView.wingInfoPart.wearingFlag.gameObject.activeSelf);

        // An upgrade reply sets wing 32 to level 5 and swaps the success text for the upgrade one.
        Link.Send(105403, 32, 5);
        Assert.Equal(5, wings.GetWingItemById(32).Level);
        Assert.Equal(HKI18NDefine.wingSuccessUpLevelText, window.succeedLabel.text);
        Manager.CloseWindow(HKUIDefine.WindowType.WingWindow);
    }

    [Fact]
    public void GettingDownFromTheMountAsksTheServerAndItsAnswerSetsTheShownMount()
    {
        InCity();
        HKUIRareMountsSpeical window = Manager.OpenWindow<HKUIRareMountsSpeical>(HKUIDefine.WindowType.RareMountsSpeicalWindow);
        Link.Clear();
        Click(window.btnDonw);
        // The get-down request carries a zero byte and a zero id.
        Link.Request down = Link.Expect(104505);
        Assert.Equal(0, down.ReadByte());
        Assert.Equal(0, down.ReadInt());
        HKRareMountsDataManager mounts = HKSingletonMonoBehaviour<HKRareMountsDataManager>.GetInstance();
        // The mount shown follows each 104505 reply: 12 when the first byte is 1, 0 when it is 0.
        Link.Send(104505, (byte)1, 12);
        Assert.Equal(12, mounts.currShowMountAvatarId);
        Link.Send(104505, (byte)0, 0);
        Assert.Equal(0, mounts.currShowMountAvatarId);
        // 104502 sets the current mount model to 4 and its exp to 250.
        Link.Send(104502, 4, 250, (byte)1);
        Assert.Equal(4, mounts.currZuoqiModelId);
        Assert.Equal(250, mounts.currExp);
        Manager.CloseWindow(HKUIDefine.WindowType.RareMountsSpeicalWindow);
    }

    [Fact]
    public void TheFashionWindowAsksForTheFashionsAndListsThoseTheServerSends()
    {
        InCity();
        Link.Clear();
        HKFashionEquipWindow window = Manager.OpenWindow<HKFashionEquipWindow>(HKUIDefine.WindowType.FashionEquipWindow);
        // Opening the window alone sends 105201, with an empty body.
        Assert.True(Link.Expect(105201).AtEnd);
        // The third fashion is in no table row: it is not kept.
        Link.Send(105201, (short)3, 8101, (byte)11, (short)2, 30, 8102, (byte)0, (short)0, 5, 9999, (byte)0, (short)0, 0);
        // The kept fashions are listed as "name +N", one per line in the order sent. The third
        // fashion's id, 9999, does not appear.
        Assert.Equal("Red Coat +2\nBlue Blade +0", window.fashionListLabel.text);
        // The byte after 8101, 11, is kept as that fashion's position.
        Assert.Equal(11, HKSingletonMonoBehaviour<HKFashionChestDataManager>.GetInstance().GetFashionById(8101).position);
        Manager.CloseWindow(HKUIDefine.WindowType.FashionEquipWindow);
    }

    [Fact]
    public void TheTitleTheServerSetsIsTheOneWorn()
    {
        InCity();
        HKTitleNetDataManager titles = HKSingletonMonoBehaviour<HKTitleNetDataManager>.GetInstance();
        Manager.OpenWindow<HKTitleListWindow>(HKUIDefine.WindowType.TitleListWindow);
        // The titles the hero holds (HeroStateTests' rows): Warden worn, Hunter held.
        Link.Expect(103501);
        // Each entry carries an id and two flags, then two ints; Warden's second flag is true,
        // Hunter's false.
        Link.Send(103501, (short)2, 7501, true, true, 0, 0, 7502, true, false, 0, 0);
        // 105505 makes 7502 the shown title and clears 7501's show flag.
        Link.Send(103505, 7502);
        Assert.Equal(7502, titles.GetShowTitle());
        Assert.False(titles.m_titleDataDic[7501].isShow);
        Manager.CloseWindow(HKUIDefine.WindowType.TitleListWindow);
        // Titles cleared so later tests open the list with none held.
        titles.ClearData();
    }

    [Fact]
    public void ABloodlineNodeTakesTheRowOfTheLevelTheServerSends()
    {
        InCity();
        Manager.OpenWindow<HKUIXuetongWindow>(HKUIDefine.WindowType.XuetongWindow);
        HKXuetongDataManager xuetong = HKSingletonMonoBehaviour<HKXuetongDataManager>.GetInstance();
        // Node (1, 2) is set to level 3, which picks the row 9002 for that node.
        Link.Send(107902, (byte)1, (byte)2, (short)3, true, false);
        Assert.Equal(3, xuetong.GetCurrLevelByIndex(1, 2));
        Assert.Equal(9002, xuetong.XuetongShowDataDic[HKXuetongDataManager.XuetongBigType.RenleiType][2].id);
        // A level with no row shows the node's lowest row.
        Link.Send(107902, (byte)1, (byte)2, (short)7, true, true);
        // Level 7 has no row, so the node falls back to its lowest row, level 1.
        Assert.Equal(1, xuetong.GetCurrLevelByIndex(1, 2));
        Manager.CloseWindow(HKUIDefine.WindowType.XuetongWindow);
    }

    [Fact]
    public void ATurnedFormTheServerStarsUpOpensAndItsColumnOrdersIt()
    {
        HKHeroL hero = InCity();
        // Opens Fire with row 2003 and 40 exp.
        Link.Send(105002, (byte)HKSpriteDefine.HKPlayerState.Fire, 2003, 40);
        HKTurnedDefine.HkTurnedItem fire = hero.TurnedData.turnedItems[HKSpriteDefine.HKPlayerState.Fire];
        Assert.True(fire.IsOpen);
        Assert.Equal(2003, fire.id);
        Assert.Equal(40, fire.exp);
        // The first byte, 3, is the column Fire is sorted into.
        Link.Send(105003, (byte)3, (byte)HKSpriteDefine.HKPlayerState.Fire);
        Assert.Equal(3, fire.SortOrderId);
        // Seeded with 7301 at level 1, so the 105005 reply has a Fire skill entry to raise to 4.
        hero.TurnedData.turnedSkills[HKSpriteDefine.HKPlayerState.Fire] = new Dictionary<int, int> { { 7301, 1 } };
        Link.Send(105005, 7301, (short)4);
        Assert.Equal(4, hero.TurnedData.turnedSkills[HKSpriteDefine.HKPlayerState.Fire][7301]);
    }

    [Fact]
    public void TheFormsWindowListsTheServersFormsByColumnAndShowsTheFirstFormsStarAndPower()
    {
        InCity();
        Link.Send(105002, (byte)HKSpriteDefine.HKPlayerState.Fire, 2003, 40);
        Link.Send(105002, (byte)HKSpriteDefine.HKPlayerState.Ice, 5001, 10);
        // Ice is put in column 0 and Fire in column 1. So the first child button is Ice and the
        // second holds row 2003.
        Link.Send(105003, (byte)0, (byte)HKSpriteDefine.HKPlayerState.Ice);
        Link.Send(105003, (byte)1, (byte)HKSpriteDefine.HKPlayerState.Fire);

        SoulWeakenWindow window = Manager.OpenWindow<SoulWeakenWindow>(HKUIDefine.WindowType.TrunedWindowTemp);
        SoulWeakenMainBtnInfo first = window.g_ListBtns.GetChild(0).GetComponent<SoulWeakenMainBtnInfo>();
        Assert.Equal(HKSpriteDefine.HKPlayerState.Ice, first.curState);
        Assert.Equal(2003, window.g_ListBtns.GetChild(1).GetComponent<SoulWeakenMainBtnInfo>().turnedItem.id);
        // Opening the window selects the first button, and that selection opens the active form
        // window checked next.
        Assert.Same(first, window.cur_Select_Btn);
        // Ice is open: its star panel shows the exp toward row 5001's next level, and the power is
        // the row's 100 and its stage row's 40.
        SoulWeakenActiveWindow active = Manager.GetWindow<SoulWeakenActiveWindow>(HKUIDefine.WindowType.SoulWeakenActiveWindow);
        Assert.True(Manager.IsOpen(HKUIDefine.WindowType.SoulWeakenActiveWindow));
        Assert.Equal("10/50", active.g_UpStarPanel.GetComponent<SoulWeakenUpStarPanel>().l_UpStarValue.text);
        Assert.Equal("140", window.cpSumPower.text);
        Manager.CloseWindow(HKUIDefine.WindowType.SoulWeakenActiveWindow);
        Manager.CloseWindow(HKUIDefine.WindowType.TrunedWindowTemp);
    }

    [Fact]
    public void TheCrownWindowAtTheTopLevelAsksForTheNextStageAndShowsTheServersAnswer()
    {
        InCity();
        HKUIFaguanWindow window = Manager.OpenWindow<HKUIFaguanWindow>(HKUIDefine.WindowType.FaguanWindow);
        Assert.True(window.shengjieView.gameObject.activeSelf);
        HKFaguanDataManager faguan = HKSingletonMonoBehaviour<HKFaguanDataManager>.GetInstance();
        // The reply sets the crown to level 1.
        Link.Send(108702, 1, 1, 6);
        Assert.Equal(1, faguan.CurrFaguanLevel);
        // Level 1 is the top level of the rows: the infuse button asks to raise the stage.
        Link.Clear();
        Click(window.shengjieView.guanzhuBtn);
        // The infuse request at the top level has no body.
        Assert.True(Link.Expect(108703).AtEnd);
        // The reply moves to stage 2 and unlocks that stage's entry.
        Link.Send(108703, 2, 1, 0);
        Assert.Equal(2, faguan.CurrFaguanStage);
        Assert.True(faguan.CurrLevelPreStageDic[2].IsUnLock);
        Manager.CloseWindow(HKUIDefine.WindowType.FaguanWindow);
    }

    [Fact]
    public void AHolyRelicActivatedShowsItsLevelAndARerollShowsTheNewValues()
    {
        InCity();
        // Cleared so the window opens on an unactivated relic: the upgrade button hidden and the
        // activate button in use.
        HKSingletonInst<HKHolyManager>.GetInstance().HasJiHuoholy.Clear();
        HKUIShengwuWindow window = Manager.OpenWindow<HKUIShengwuWindow>(HKUIDefine.WindowType.HolyWindow);
        Link.Frames(1);
        Assert.False(window.upgradeBtn.gameObject.activeSelf);
        Link.Clear();
        Click(window.jihuoBtn);
        Assert.Equal(1, Link.Expect(104601).ReadByte());
        // The reply gives level 3 and four property entries, each a short, then two ints.
        Link.Send(104601, (byte)1, (short)3, (short)1, (short)1, 10, 0, (short)2, 20, 0, (short)3, 30, 0, (short)4, 40, 0);
        Assert.Equal("Lv.3", window.levelLabel.text);
        Assert.True(window.xilianBtn.gameObject.activeSelf);

        Click(window.xilianBtn);
        Link.Request reroll = Link.Expect(104604);
        Assert.Equal(1, reroll.ReadByte());
        // Entry 1's second int, 15, is shown in brackets after its value: " +10 (15)".
        Link.Send(104604, (byte)1, (short)3, (short)1, (short)1, 10, 15, (short)2, 20, 0, (short)3, 30, 0, (short)4, 40, 0);
        Assert.EndsWith(" +10 (15)", window.proLabel.text.Split('\n')[0]);
        // 104605 sets the floor to 2 and entry 1's value to 15 with a second int of 0, so the line
        // ends " +15" with no brackets.
        Link.Send(104605, (byte)1, (short)3, (short)2, (short)1, 15, 0, (short)2, 20, 0, (short)3, 30, 0, (short)4, 40, 0);
        Assert.Equal("2", window.floorLabel.text);
        Assert.EndsWith(" +15", window.proLabel.text.Split('\n')[0]);
        Manager.CloseWindow(HKUIDefine.WindowType.HolyWindow);
    }

    [Fact]
    public void AnAltarShownAsksItsStateAndKeepsTheServersCounters()
    {
        InCity();
        HKDestinyWindow window = Manager.OpenWindow<HKDestinyWindow>(HKUIDefine.WindowType.DestinyWindow);
        Link.Clear();
        // Choosing the equipment altar asks its state, with the altar type as the request's byte.
        window.SetData(HKCustomDefine.祭坛类型.装备祭坛);
        Assert.Equal((byte)HKCustomDefine.祭坛类型.装备祭坛, Link.Expect(105602).ReadByte());
        // Of the reply, 3 becomes the gold free count, 60000 the gold cooldown, and 7 the diamond
        // good-equip count.
        Link.Send(105602, (byte)2, 3, 60000L, 7, 0L);
        HKDestinyDataManager destiny = HKSingletonMonoBehaviour<HKDestinyDataManager>.GetInstance();
        Assert.Equal(3, destiny.goldFreeNum);
        Assert.Equal(7, destiny.diamondGoodEquipNum);
        Assert.Equal(60000L, destiny.goldCDTime);
        Manager.CloseWindow(HKUIDefine.WindowType.DestinyWindow);
    }

    [Fact]
    public void PickingAnElementAsksTheServerAndItsAnswerIsTheHerosElement()
    {
        HKHeroL hero = InCity();
        // Set to None so picking fire is a change the window asks the server for.
        hero.Data.m_element = (int)HKSpriteDefine.HKPlayerState.None;
        HKElementPropertyWindow window = Manager.OpenWindow<HKElementPropertyWindow>(HKUIDefine.WindowType.ElementPropertyWindow);
        HKElementItem fire = window.elementItemList[0];
        // Set so the first item is fire, whatever element the window first gave it.
        fire.element = HKSpriteDefine.HKElementDefine.FIRE;
        Link.Clear();
        Click(fire);
        byte sent = Link.Expect(100605).ReadByte();
        // The request carries the player state that fire maps to, not the element value.
        Assert.Equal((byte)HKSpriteDefine.GetPlayerStatebyElment(HKSpriteDefine.HKElementDefine.FIRE), sent);
        Link.Send(100605, sent);
        Assert.Equal(HKSpriteDefine.HKElementDefine.FIRE, window.currElement);
        Assert.Contains(HKI18NDefine.ELEMENT_NAMES[HKSpriteDefine.HKElementDefine.FIRE], window.currElementLabel.text);
        // The element already held is not asked for again.
        Click(fire);
        Assert.False(Link.Sent(100605));
        Manager.CloseWindow(HKUIDefine.WindowType.ElementPropertyWindow);
    }

    [Fact]
    public void TheSoulEssenceWindowRaisesItsStageAndShowsWhatTheNextAsks()
    {
        InCity();
        HKUIJingPoSystemWindow window = Manager.OpenWindow<HKUIJingPoSystemWindow>(HKUIDefine.WindowType.JingPoSystemWindow);
        Link.Frames(1);
        // Before any stage is raised the window asks 5 of 100.
        Assert.Equal("5 / 100", window.needLabel.text);
        Link.Clear();
        Click(window.shengjieBtn);
        Assert.True(Link.Expect(109702).AtEnd);
        // Stage 1 shows stage 1 and the next stage's need, 9 of 300.
        Link.Send(109702, 1);
        Assert.Equal("1", window.stageLabel.text);
        Assert.Equal("9 / 300", window.needLabel.text);
        // After a stage 2 reply the raise button is hidden.
        Link.Send(109702, 2);
        Assert.False(window.shengjieBtn.gameObject.activeSelf);
        // 104801 sets the star model's current id to 4.
        Link.Send(104801, 4);
        Assert.Equal(4, DataBaseManager<ZhanxingModelManager, table_zhanxing_model>.GetInstance().CurrId);
        Manager.CloseWindow(HKUIDefine.WindowType.JingPoSystemWindow);
        // Puts back the stage these replies raised, so a later open starts from stage 0.
        DataBaseManager<JingpoModelManager, table_jingpo_model>.GetInstance().CurrStage = 0;
    }
}

// The rules the growth replies rest on.
[Collection("data")]
public class GrowthRuleTests
{
    private static HKUIManager Manager
    {
        get { return HKSingletonMonoBehaviour<HKUIManager>.GetInstance(); }
    }

    [Fact]
    public void ALearnedSkillIsInstalledOnTheHeroAtItsLevelAndCarriesOneRune()
    {
        HKHeroL hero = GrowthTests.InCity();
        // Installs 7302 on the hero at level 3.
        Link.Send(100303, (short)7302, (short)3);
        Assert.Equal(3, hero.GetSpellDataById(7302).CurrentSpellLevel);
        // Two rune replies for the same skill: the skill keeps one rune, the last sent, 1004.
        Link.Send(100324, 7302, (short)1001);
        Link.Send(100324, 7302, (short)1004);
        Assert.Equal(new[] { 1004 }, hero.GetSpellDataById(7302).Data.RunesList);
        Manager.CloseWindow(HKUIDefine.WindowType.SkillOpenWin);
    }

    [Fact]
    public void AnInfusionKeepsEachEntryAndFloatsItsGainedExpWithItsCrit()
    {
        GrowthTests.InCity();
        List<string> flies = new List<string>();
        object owner = new object();
        // Registered under a fresh owner object, so it can be removed right after the reply and no
        // later event adds to the list.
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().AddGlobleEventListener<string>(owner, HKDispatcherEventDefine.FaguanZhulingExpFly, flies.Add);
        // Stage 2, then two entries: (11, 3, 40, 30, crit) and (12, 1, 5, 10, no crit).
        Link.Send(108704, 2, (short)2, 11, 3, 40, 30, true, 12, 1, 5, 10, false);
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().RemoveGlobleEventListener(owner, HKDispatcherEventDefine.FaguanZhulingExpFly);
        // Each event string joins an entry's first and fourth ints with its crit as 1 or 0. 11, 30
        // and crit give "11_30_1", and 12, 10 and no crit give "12_10_0".
        Assert.Equal(new[] { "11_30_1", "12_10_0" }, flies);
        // The reply's first int, 2, becomes the unlock stage.
        Assert.Equal(2, HKSingletonMonoBehaviour<HKZhulingDataManager>.GetInstance().CurrZhulingUnlockStage);
    }

    [Fact]
    public void TheWingUpgradeViewRaisesTheSelectedWingsGrid()
    {
        GrowthTests.InCity();
        HKUIWingWindow window = Manager.OpenWindow<HKUIWingWindow>(HKUIDefine.WindowType.WingWindow);
        Link.Send(105402, 33);
        // The wing chosen, as a wing picture clicked elsewhere chooses it.
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().SendGlobleEvent(HKDispatcherEventDefine.EventSelectWing_InMainView, 33);
        Assert.Equal(33, window.currWingData.Id);
        // This button opens the grid view, which is only fetched after a frame has passed.
        UICamera.Notify(window.upgradeGridBtn.gameObject, "OnClick", null);
        Link.Frames(1);
        HKUIWingUpgradeGridView view = Manager.GetWindow<HKUIWingUpgradeGridView>(HKUIDefine.WindowType.WingUpgradeGrid);
        Link.Clear();
        UICamera.Notify(view.upgradeGridBtn.gameObject, "OnClick", null);
        // The grid request names the selected wing, 33.
        Assert.Equal(33, Link.Expect(105404).ReadInt());
        // The reply sets grid index 2 on the selected wing and shows the grid success text.
        Link.Send(105404, 33, 2);
        Assert.Equal(2, window.currWingData.GridIndex);
        Assert.Equal(HKI18NDefine.wingSucessUpGridText, window.succeedLabel.text);
        Manager.CloseWindow(HKUIDefine.WindowType.WingUpgradeGrid);
        Manager.CloseWindow(HKUIDefine.WindowType.WingWindow);
    }
}
