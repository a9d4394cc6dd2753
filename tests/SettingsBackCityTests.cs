using System.Linq;
using Microsoft.Data.Sqlite;
using UnityEngine;
using Xunit;

// The settings window's way back to the city, through the running game: the hero
// info's settings button, the settings' back-to-city button and its confirm dialog, the go-city
// request (101105) and its reply, in a stage and in the lair after a raid's result.
[Collection("data")]
public class SettingsBackCityTests
{
    private static HKUIManager UI
    {
        get { return HKSingletonMonoBehaviour<HKUIManager>.GetInstance(); }
    }

    /// <summary>A lair of one open room (level 6) and its defender, the mercenary 5901.</summary>
    public static void AddRows(SqliteConnection c)
    {
        JoinRows.Row(c, "dungeon_model", "level", 6, "open_room_count", 1);
        JoinRows.Row(c, "mercen_model", "mercen_id", 5901, "grade", 1, "mercen_name_i18n", "Keeper", "avatarid", "M_Keeper", "mercen_audio", "", "hp_max", 300);
    }

    private static void Click(Component _button)
    {
        UICamera.Notify(_button.gameObject, "OnClick", null);
    }

    /// <summary>The hero info's settings button; the back-to-city button clicked in the window it opens.</summary>
    private static HKCommonDialogWindow AskBackToCity()
    {
        Click(UI.GetWindow<HKHeroInfoWindow>(HKUIDefine.WindowType.MainHeroInfo).pauseIconBtn_City);
        Link.Frames(2);
        HKUIGameSetting_Quality quality = UI.GetWindow<HKUIGameSettingWindow>(HKUIDefine.WindowType.GameSettingWindow).m_qualitySetting.GetComponent<HKUIGameSetting_Quality>();
        Assert.True(quality.m_gobackMainCityButton.gameObject.activeInHierarchy);
        Click(quality.m_gobackMainCityButton);
        return UI.GetWindow<HKCommonDialogWindow>(HKUIDefine.WindowType.CommonDialogWindow);
    }

    [Fact]
    public void InAStageTheSettingsBackToCityAsksFirstAndItsConfirmTakesTheHeroToTheCity()
    {
        SceneFightTests.InStage();
        string stage = GameCoreLib.Main.currentSceneName;
        try
        {
            // The dialog's cancel keeps the hero in the stage.
            Click(AskBackToCity().cancelBtn);
            Link.Frames(2);
            Assert.False(Link.Sent(101105));
            Assert.Equal(stage, GameCoreLib.Main.currentSceneName);

            Click(AskBackToCity().confirmBtn);
            Link.Expect(101105);
            Link.Send(101105);
            RunningGame.UntilInCity("Ann");
        }
        finally
        {
            UI.CloseWindow(HKUIDefine.WindowType.GameSettingWindow);
            if (GameCoreLib.Main.currentSceneName != "HKScene_MainCity")
            {
                SceneFightTests.BackToCity();
            }
            Link.Clear();
        }
    }

    [Fact]
    public void InTheLairAfterARaidsResultTheSettingsBackToCityTakesTheHeroToTheCity()
    {
        RunningGame.InCity();
        Click(UI.GetWindow<HKMenuWindow>(HKUIDefine.WindowType.MenuWindow).btnDungeon);
        Link.Frames(2);
        // "Ivo"'s lair (level 6, one room, one defender) matched and attacked.
        Link.Send(101228, 1, 906, 6, "Ivo", 35, 1, "Hawks");
        Click(UI.GetWindow<GameCoreLib.HKDungeonWindowManager>(HKUIDefine.WindowType.DungeonWindow).m_attackButton);
        Link.Send(101225, 9, (byte)1, (byte)1, (byte)1, (byte)0, 5901, (byte)0, (short)3, (short)4, 0);
        try
        {
            RunningGame.Until(() => GameCoreLib.Main.currentSceneName == "HKScene_Dungeon", "the hero is in the lair");
            HKSpriteMonsterL keeper = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().monsters.Values.Single(m => m != null && m.Data is table_mercen_model);
            keeper.SpriteInjured(new HKAttackParams { source = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero, target = keeper, dam = new HKDamage.DamHandle { damNum = keeper.Data.hp_max } });
            Link.Expect(101226, 60);
            Link.Send(101226, (byte)1, 100);
            // The win window's back button leaves the hero in the lair (its message window has no class).
            Click(UI.GetWindow<GameCoreLib.HKDungeonWinWindow>(HKUIDefine.WindowType.Dungeon_Win).backBtn);
            Assert.False(UI.IsOpen(HKUIDefine.WindowType.Dungeon_Win));
            Link.Clear();

            Click(AskBackToCity().confirmBtn);
            Link.Expect(101105);
            Link.Send(101105);
            RunningGame.UntilInCity("Ann");
        }
        finally
        {
            UI.CloseWindow(HKUIDefine.WindowType.GameSettingWindow);
            UI.CloseWindow(HKUIDefine.WindowType.Dungeon_Win);
            UI.CloseWindow(HKUIDefine.WindowType.DungeonWindow);
            if (GameCoreLib.Main.currentSceneName != "HKScene_MainCity")
            {
                HKSingletonMonoBehaviour<HKLoadSceneManager>.GetInstance().LoadSceneAsyncByName("HKScene_MainCity");
                RunningGame.UntilInCity("Ann");
            }
            Link.Clear();
        }
    }
}
