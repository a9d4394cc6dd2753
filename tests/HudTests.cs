/*
 * Covers the city HUD and system windows. Each test enters the city and opens a window by its type
 * or through the step that leads to it. It then clicks through UICamera.Notify and either reads
 * the request Link captured or pushes a reply and checks labels and hero fields. Link.Clear before
 * an action makes Link.Sent false only when that action sent nothing. Tests that change shared
 * hero state set it back at the end (the name Ann, the level, Peace mode), so later tests in the
 * collection find the hero they expect.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The city HUD and system jobs through the running game: a window opened by its type
// or by the step that opens it, its button clicked as the host does, the request read at the server
// end and the reply sent back.
[Collection("data")]
public class HudTests
{
    private static HKUIManager UI
    {
        get { return HKSingletonMonoBehaviour<HKUIManager>.GetInstance(); }
    }

    private static HKHeroL Hero
    {
        // Returns the hero object rather than only its data, so tests can reach both Data and
        // fightMode.
        get { return HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero; }
    }

    private static void Click(Component _c)
    {
        UICamera.Notify(_c.gameObject, "OnClick", null);
    }

    [Fact]
    public void TheRenameWindowAsksForTheTypedNameAndTheServersAnswerRenamesTheHero()
    {
        RunningGame.InCity();
        // The diamonds are set to exactly the rename cost from HKGameParam, so the window's cost
        // check passes.
        Link.SendHeroProperties(HKPropertyType.钻石, HKGameParam.role_change_name_diamond);
        HKChangeRoleNameWindow window = UI.OpenWindow<HKChangeRoleNameWindow>(HKUIDefine.WindowType.ChangeNameWindow);
        Link.Frames(2);
        Link.Clear();
        // A name with a sign outside the allowed ones is refused before anything is sent.
        window.m_randomName.text = "Ann\u263A";
        // The Sent check after this click, with no 100015, shows the name was rejected on the
        // client.
        Click(window.m_createRoleButton);
        Assert.False(Link.Sent(100015));

        window.m_randomName.text = "Bea";
        Click(window.m_createRoleButton);
        // The request carries the typed name as a string. The reply of hero id and name then
        // renames the hero, updates the HUD's city name label and closes the window.
        Assert.Equal("Bea", Link.Expect(100015).ReadString());
        Link.Send(100015, Hero.Data.id, "Bea");
        Assert.Equal("Bea", Hero.Data.m_name);
        Assert.Equal("Bea", UI.GetWindow<HKHeroInfoWindow>(HKUIDefine.WindowType.MainHeroInfo).roleName_City.text);
        Assert.False(UI.IsOpen(HKUIDefine.WindowType.ChangeNameWindow));
        // Renaming back to Ann restores the name that UntilInCity waits for in other tests.
        Link.Send(100015, Hero.Data.id, "Ann");
    }

    [Fact]
    public void TheCitysIntroShowsOnTheHerosFirstEntryOnly()
    {
        RunningGame.InCity();
        // The key is per hero: the hero id followed by ShowFirstLoginMainCity. Deleting it makes
        // the next city load count as the first one.
        string shown = Hero.Data.id + "ShowFirstLoginMainCity";
        PlayerPrefs.DeleteKey(shown);
        HKSingletonMonoBehaviour<HKLoadSceneManager>.GetInstance().LoadSceneAsyncByName("HKScene_MainCity");
        RunningGame.UntilInCity("Ann");
        Assert.True(UI.IsOpen(HKUIDefine.WindowType.FirstLoginMainCityWindow));
        // Showing the intro stores the key, which is why the second load below shows no intro.
        Assert.True(PlayerPrefs.HasKey(shown));
        HKFirstLoginMainCityWindow window = UI.GetWindow<HKFirstLoginMainCityWindow>(HKUIDefine.WindowType.FirstLoginMainCityWindow);
        Click(window.m_enterObjectButton.transform);
        Assert.False(UI.IsOpen(HKUIDefine.WindowType.FirstLoginMainCityWindow));

        HKSingletonMonoBehaviour<HKLoadSceneManager>.GetInstance().LoadSceneAsyncByName("HKScene_MainCity");
        RunningGame.UntilInCity("Ann");
        Assert.False(UI.IsOpen(HKUIDefine.WindowType.FirstLoginMainCityWindow));
    }

    [Fact]
    public void ALevelRiseShowsTheLevelUpPopupWithTheOldAndNewLevel()
    {
        RunningGame.InCity();
        int level = Hero.Data.level;
        // The same level changes the experience only.
        Link.Send(100017, level, 40, 100);
        Assert.Equal(40, Hero.Data.curr_exp);
        Assert.False(UI.IsOpen(HKUIDefine.WindowType.PlayerLevelUpgrade));

        // Jumping from level L to L+2 opens the popup with L as the old level and L+2 as the new
        // one, and the HUD's level label shows L+2.
        Link.Send(100017, level + 2, 5, 300);
        HkPlayerLevelUpgradeWindow popup = UI.GetWindow<HkPlayerLevelUpgradeWindow>(HKUIDefine.WindowType.PlayerLevelUpgrade);
        Assert.True(UI.IsOpen(HKUIDefine.WindowType.PlayerLevelUpgrade));
        Assert.Equal((level + 2).ToString(), popup.l_Lv.text);
        Assert.Equal(level.ToString(), popup.l_OldLv.text);
        Assert.Equal((level + 2).ToString(), UI.GetWindow<HKHeroInfoWindow>(HKUIDefine.WindowType.MainHeroInfo).Lv_City.text);
        UI.CloseWindow(HKUIDefine.WindowType.PlayerLevelUpgrade);
        // Puts the starting level back for the tests that follow.
        Link.SendHeroLevel(level);
    }

    [Fact]
    public void TheHudsExperienceLabelShowsTheExperienceGained()
    {
        RunningGame.InCity();
        HKHeroInfoWindow hud = UI.GetWindow<HKHeroInfoWindow>(HKUIDefine.WindowType.MainHeroInfo);
        Assert.True(hud.Exp_Label.gameObject.activeInHierarchy);
        Link.Send(100017, Hero.Data.level, 73, 250);
        // The label shows the current value and the needed value, 73 and 250 here, wrapped in
        // color markup.
        Assert.Equal("[c7e8ef]73[2fdcd6] / [-]250", hud.Exp_Label.text);
    }

    [Fact]
    public void TheQuestTrackerShowsTheMainQuestAMainQuestWithoutAGiverIsAcceptedAtOnce()
    {
        RunningGame.InCity();
        Link.Clear();
        // Reply 100801 is a count, quest id 3004, a byte and an int. Quest 3004 has no giver, so
        // the client asks to accept it at once with 100803.
        Link.Send(100801, (short)1, (short)3004, (byte)0, 0);
        Assert.Equal(3004, Link.Expect(100803).ReadShort());
        // The 100803 reply confirms the acceptance, and the tracker then shows the quest text with
        // its 0/1 progress.
        Link.Send(100803, (short)3004, (byte)1, 0);
        HKTaskProgressWindow tracker = UI.GetWindow<HKTaskProgressWindow>(HKUIDefine.WindowType.TaskProgressWindow);
        Assert.True(UI.IsOpen(HKUIDefine.WindowType.TaskProgressWindow));
        Assert.Equal("Walk on[FFFFFFFF]  (0/1)[-]", tracker.m_taskLabel.text);
        // Clicking the tracker makes 3004 the task manager's current task.
        Click(tracker.m_taskButton.transform);
        Assert.Equal(3004, HKSingletonMonoBehaviour<HKTaskManager>.GetInstance().m_currentTaskId);

        // A quest with a giver waits for its talk.
        Link.Clear();
        Link.Send(100801, (short)1, (short)3001, (byte)0, 0);
        // Quest 3001 has a giver, so no accept request goes out. The tracker still shows it with
        // progress 0/4.
        Assert.False(Link.Sent(100803));
        Assert.Equal("Temper the blade[FFFFFFFF]  (0/4)[-]", tracker.m_taskLabel.text);
        // Reply 100805 with state byte 3 for quest 3001 empties the tracker label.
        Link.Send(100805, (short)3001, (byte)3, 0);
        Assert.Equal("", tracker.m_taskLabel.text);
    }

    [Fact]
    public void TheGMPanelOpensByItsTypeAndSendsItsCommandsAsText()
    {
        RunningGame.InCity();
        GMWindow window = UI.OpenWindow<GMWindow>(HKUIDefine.WindowType.NewGMWindow);
        Link.Clear();
        window.gold.text = "500";
        // Each command goes out as one text field in request 100099: a command word followed by
        // its arguments, separated by spaces.
        window.sendGoldCommd();
        Assert.Equal("#ADDGOLD 500", Link.Expect(100099).ReadString());
        window.itemid.text = "8111";
        window.itemNum.text = "3";
        window.sendItemCommd();
        Assert.Equal("#ADDITEM 8111 3", Link.Expect(100099).ReadString());
        UI.CloseWindow(HKUIDefine.WindowType.NewGMWindow);
    }

    [Fact]
    public void ARedeemedCodesRewardsShowInTheRewardWindow()
    {
        RunningGame.InCity();
        HKUIGiftExchangeView window = UI.OpenWindow<HKUIGiftExchangeView>(HKUIDefine.WindowType.GiftChangeView);
        Link.Frames(2);
        Link.Clear();
        // An empty code is refused before anything is sent.
        Click(window.getBtn);
        Assert.False(Link.Sent(102101));
        // Spaces around and inside the code are removed before sending, so " AB12 CD " goes out as
        // "AB12CD".
        window.codeInput.value = " AB12 CD ";
        Click(window.getBtn);
        Assert.Equal("AB12CD", Link.Expect(102101).ReadString());
        // Coin, diamond, then the items: model id and count.
        Link.Send(102101, 300, 0, (short)2, 8111, 1, 8112, 2);
        Assert.Equal("8111x1,8112x2,1311x300", TaskTests.Rewards());
        UI.CloseWindow(HKUIDefine.WindowType.GetItemWindow);
        UI.CloseWindow(HKUIDefine.WindowType.GiftChangeView);
    }

    [Fact]
    public void TheSettingsTabsShowTheStoredQualityAndTheAudioLayer()
    {
        RunningGame.InCity();
        // These settings are stored before the window opens. On the picture tab, Medium is shown
        // with m_pictureBetter checked and a player count of 5.
        HKCommondSetting.GameQuality = GameQualityLevel.Medium;
        HKCommondSetting.SettingType = 1;
        HKUIGameSettingWindow window = UI.OpenWindow<HKUIGameSettingWindow>(HKUIDefine.WindowType.GameSettingWindow);
        Link.Frames(2);
        HKUIGameSetting_Quality quality = window.m_qualitySetting.GetComponent<HKUIGameSetting_Quality>();
        Click(window.yinpinBtn);
        // The audio button sets the title to Translate_93 and shows only the audio layer.
        Assert.Equal(HKI18NDefine.Translate_93, window.titleLabel.text);
        Assert.True(quality.m_audioSettingLayer.activeSelf);
        Assert.False(quality.m_pictureSettingLayer.activeSelf);

        Click(window.huamianBtn);
        Assert.True(quality.m_pictureSettingLayer.activeSelf);
        Assert.True(quality.m_pictureBetter.value);
        Assert.Equal("5", quality.Label_PlayerCount.text);
        UI.CloseWindow(HKUIDefine.WindowType.GameSettingWindow);
        // Closing the window also hides its picture layer.
        Assert.False(quality.m_pictureSettingLayer.activeSelf);
    }

    [Fact]
    public void APickedFightModeIsAskedForAndTheHeroTakesTheOneTheServerConfirms()
    {
        RunningGame.InCity();
        HKUIPlayerFightModeWin window = UI.OpenWindow<HKUIPlayerFightModeWin>(HKUIDefine.WindowType.PlayerFightModeWin);
        Link.Frames(2);
        Click(window.btnFightMode.transform);
        Assert.True(window.fightModeObj.activeSelf);
        HKUIPlayerFightModeItem[] items = window.grid.GetComponentsInChildren<HKUIPlayerFightModeItem>();
        // The list order is Peace, Union, Kill, so items[2] is Kill.
        Assert.Equal(new[] { HKFightModeDefine.FightMode.Peace, HKFightModeDefine.FightMode.Union, HKFightModeDefine.FightMode.Kill }, items.Select(i => i.GetFightMode()));

        Link.Clear();
        Click(items[2].transform);
        // Picking a mode only sends the request and closes the list. The hero's mode changes when
        // the reply echoes the mode byte.
        Assert.Equal((byte)HKFightModeDefine.FightMode.Kill, Link.Expect(HKRequestPlayerFightModeManager.REQ_CHANGE_FIGHT_MODE).ReadByte());
        Assert.False(window.fightModeObj.activeSelf);
        Link.Send(HKRequestPlayerFightModeManager.REQ_CHANGE_FIGHT_MODE, (byte)HKFightModeDefine.FightMode.Kill);
        Assert.Equal(HKFightModeDefine.FightMode.Kill, Hero.fightMode);
        Assert.Equal(HKFightModeDefine.GetFightModel(HKFightModeDefine.FightMode.Kill).name, window.currFightModelitem.labelName.text);
        // Sets Peace back for the tests that follow.
        Link.Send(HKRequestPlayerFightModeManager.REQ_CHANGE_FIGHT_MODE, (byte)HKFightModeDefine.FightMode.Peace);
    }

    [Fact]
    public void AGoButtonOpensItsModulesWindowOnItsTabOnlyOnceTheModuleIsOpen()
    {
        RunningGame.InCity();
        // The list window is fetched while it is still closed, as the first jump's assert shows,
        // so its tabs can be checked after each jump.
        HKAllTaskListWindow list = UI.GetWindow<HKAllTaskListWindow>(HKUIDefine.WindowType.TaskListWindow, true);
        HKModulesOpenWindowManager jumps = HKSingletonMonoBehaviour<HKModulesOpenWindowManager>.GetInstance();
        // At the starting level the branch-quest module is not open, so this jump opens nothing.
        jumps.JumpToModulesById((int)HKModuleDefine.moduleType.Task_Branch);
        Assert.False(UI.IsOpen(HKUIDefine.WindowType.TaskListWindow));

        jumps.JumpToModulesById((int)HKModuleDefine.moduleType.Task_Main);
        Assert.True(UI.IsOpen(HKUIDefine.WindowType.TaskListWindow));
        Assert.True(list.m_menuLit[0].spriteSelect.gameObject.activeSelf);
        UI.CloseWindow(HKUIDefine.WindowType.TaskListWindow);

        int level = Hero.Data.level;
        // Raising the level to 50 opens the branch module. The level-up popup that the rise brings
        // is closed before the jump.
        Link.SendHeroLevel(50);
        UI.CloseWindow(HKUIDefine.WindowType.PlayerLevelUpgrade);
        jumps.JumpToModulesById((int)HKModuleDefine.moduleType.Task_Branch);
        // The level is restored after the jump. The list stays open with its second tab selected
        // and the first one not selected.
        Link.SendHeroLevel(level);
        Assert.True(UI.IsOpen(HKUIDefine.WindowType.TaskListWindow));
        Assert.True(list.m_menuLit[1].spriteSelect.gameObject.activeSelf);
        Assert.False(list.m_menuLit[0].spriteSelect.gameObject.activeSelf);
        UI.CloseWindow(HKUIDefine.WindowType.TaskListWindow);
    }

    [Fact]
    public void APlotLineShowsItsSpeakerAndTextAndFadesAfterItsStay()
    {
        RunningGame.InCity();
        // The third argument is the line's stay. An amountPerDelta above zero means the tween is
        // running forward.
        GameCoreLib.HKPlotDialogModalWindow.PlayPlot("Elder", "Beware the gate", 0.5f);
        GameCoreLib.HKPlotDialogModalWindow window = UI.GetWindow<GameCoreLib.HKPlotDialogModalWindow>(HKUIDefine.WindowType.PlotDialogModalWindow);
        Assert.True(UI.IsOpen(HKUIDefine.WindowType.PlotDialogModalWindow));
        Assert.Equal("Elder", window.titleLabel.text);
        Assert.Equal("Beware the gate", window.textLabel.text);
        Assert.True(window.tween.amountPerDelta > 0f);
        // A line while one shows replaces its text.
        GameCoreLib.HKPlotDialogModalWindow.PlayPlot("Elder", "Run", 0.5f);
        Assert.Equal("Run", window.textLabel.text);
        // Until waits, with 120 as its limit, for the tween to run backwards, which is the
        // fade-out after the 0.5 stay.
        RunningGame.Until(() => window.tween.amountPerDelta < 0f, "the line fades out", 120);
        UI.CloseWindow(HKUIDefine.WindowType.PlotDialogModalWindow);
    }

    [Fact]
    public void TheAdsOfTheHerosLevelShowOneAfterAnotherOnceADay()
    {
        RunningGame.InCity();
        // Deleting the shown-day key makes today's ads count as not yet shown.
        HKPlayerPrefs.DeleteKey("HKAdDataManager.ShowedDay");
        HKUIAdWindow window = UI.OpenWindow<HKUIAdWindow>(HKUIDefine.WindowType.LittleAdsWindow);
        Link.Frames(2);
        // Each close moves to the next ad for the hero's level, sword then wing. After the last
        // one, the window closes.
        Assert.Equal("ad_sword", window.picTexture.mainTexture.name);
        Click(window.CloseGo.transform);
        Assert.Equal("ad_wing", window.picTexture.mainTexture.name);
        Click(window.CloseGo.transform);
        Assert.False(UI.IsOpen(HKUIDefine.WindowType.LittleAdsWindow));
        // Shown today: the next opening closes at once.
        UI.OpenWindow(HKUIDefine.WindowType.LittleAdsWindow);
        // Once the ads have been shown today, opening the window closes it again at once.
        Assert.False(UI.IsOpen(HKUIDefine.WindowType.LittleAdsWindow));
    }

    [Fact]
    public void TheServersInGameAdIsKeptForItsWindow()
    {
        RunningGame.InCity();
        // Reply 103901 is read in field order: title, background, two bytes, the model scale, then
        // strings, with the last string landing in chan_chu_tu_jing.
        Link.Send(103901, "Summer sale", "bg_sun", (byte)1, (byte)2, 1.5f, "1001", "0,1,0", "Half price", "The mall");
        HKInnerAdDefine.InnerAdData ad = HKUIInnerAdWndow.data;
        Assert.Equal("Summer sale", ad.title);
        Assert.Equal("bg_sun", ad.backgroundName);
        Assert.Equal(1.5f, ad.modelScale);
        Assert.Equal("The mall", ad.chan_chu_tu_jing);
        // The same reply also marks the inner ad as open in the activity data manager.
        Assert.True(HKActivityDataManager.GetInstance().innerAD_isOpen);
    }

    [Fact]
    public void TheExpPopupShowsTheHerosLevelAndExperienceAndClosesItself()
    {
        RunningGame.InCity();
        // Experience is set to 70 of 250 first, so the popup's "Lv.  EXP:70/250" text can be
        // predicted.
        Link.Send(100017, Hero.Data.level, 70, 250);
        HKUIShowExpWindow window = UI.OpenWindow<HKUIShowExpWindow>(HKUIDefine.WindowType.ShowExpWindow);
        Assert.Equal("Lv." + Hero.Data.level + "  EXP:70/250", window.labelExp.text);
        // Until waits, with 600 as its limit, for the window to close without any click.
        RunningGame.Until(() => !UI.IsOpen(HKUIDefine.WindowType.ShowExpWindow), "the popup closes itself", 600);
    }
}
