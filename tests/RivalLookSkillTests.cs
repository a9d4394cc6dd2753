using Microsoft.Data.Sqlite;
using UnityEngine;
using Xunit;

// The ladder rival's head bar and AI, the hero dressed in what he wears
// when he enters the city, and a skill learned after the fight HUD first opened shown on it
// in a later fight.
[Collection("data")]
public class RivalLookSkillTests
{
    // A helm whose model the test gives, and a skill for the HUD's last key.
    private const int Helm = 7320;
    private const int Gale = 9051;

    /// <summary>The table rows these tests read, put in the data file with the others.</summary>
    public static void AddRows(SqliteConnection c)
    {
        JoinRows.Row(c, "item_model", "id", Helm, "name_i18n", "Horned Helm", "kind", 10, "equipment_position", (int)HKItemDefine.装备部位.头盔,
            "occupation_limit", 0, "step", 1, "grade", 2, "avatar", "RL_Gear/Horn01");
        JoinRows.Row(c, "skill", "id", Gale, "skill_name_i18n", "Gale", "skill_icon", "icon_9051", "cool_time", 5);
    }

    private static HKUIManager UI
    {
        get { return HKSingletonMonoBehaviour<HKUIManager>.GetInstance(); }
    }

    private static HKHeroL Hero
    {
        get { return HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero; }
    }

    private static void Click(GameObject _button)
    {
        UICamera.Notify(_button, "OnClick", null);
        Link.Frames(2);
    }

    /// <summary>Back to the city as the scenes' leave buttons ask for it (1123) and the server answers (101105).</summary>
    private static void BackToCity()
    {
        HKEventSystem.getInstance().broadcastEvent(1123, null);
        Link.Expect(101105);
        Link.Send(101105);
        RunningGame.UntilInCity("Ann");
        Link.Clear();
    }

    // The menu's exploration hub, its Ladder card, then the ladder's list and a fight button.
    private static void FightTheLadderRival()
    {
        Click(UI.GetWindow<HKMenuWindow>(HKUIDefine.WindowType.MenuWindow).btnTanXian.gameObject);
        HKMiJingTanXianWindow hub = UI.GetWindow<HKMiJingTanXianWindow>(HKUIDefine.WindowType.TanXianWindow);
        Click(hub.elementList[hub.elementModuleList.IndexOf(HKModuleDefine.moduleType.Ladder)]);
        HKLadderWindow window = UI.GetWindow<HKLadderWindow>(HKUIDefine.WindowType.LadderWindow);
        Link.Expect(102702);
        // One opponent as strong as the hero (no power prompt).
        long power = Hero.Data.power;
        Link.Send(102702, 4, 12, 9, (byte)3, 3, true, 0, (short)1,
            11, false, 501, "Cid", (byte)1, (short)33, "", "", 0, 0, 0, (byte)0, power, 0, 0, (byte)0, "");
        Click(window.rankingList[0].fightBtn.gameObject);
        Link.Expect(102707);
        // The rival's record (id, name, class, level, parts, fashion, weapon, gems, wings, grid,
        // power, title, peerage, vip, guild), then 2 free fights left.
        Link.Send(102707, 501, "Cid", (byte)1, (short)33, "", "", 0, 0, 0, (byte)0, power, 0, 0, (byte)0, "", 500L, "", 0, 0, 0, 0, 0, 0, 2);
    }

    [Fact]
    public void TheLadderRivalHasItsHeadBarHiddenAndFightsOnceTheServerStartsTheFight()
    {
        RunningGame.InCity();
        Link.Clear();
        FightTheLadderRival();
        HKLadderManager ladder = HKSingletonMonoBehaviour<HKLadderManager>.GetInstance();
        RunningGame.Until(() => GameCoreLib.Main.currentSceneName == "HKScene_PveTianTi" && UI.IsOpen(HKUIDefine.WindowType.LadderSceneUIWindow), "the ladder fight loads");
        try
        {
            HKPlayerL rival = ladder.rivalHero;
            Assert.Equal(501, rival.Data.id);
            Assert.True(rival.ui.isXueTiaoHide);
            Assert.False(rival.ui.XueTiao.gameObject.activeSelf);
            // Its PvP AI waits for the fight's start: the countdown asks for it (102709), the reply runs it.
            Assert.False(rival.Behavior.Enable);
            Link.Expect(102709, 300);
            Link.Send(102709);
            Assert.True(rival.Behavior.Enable);
            Assert.Equal(80f, rival.Behavior.attack_radios);
        }
        finally
        {
            BackToCity();
        }
    }

    [Fact]
    public void ALadderFightLoadsWithNoThrowWhenTheFightingMercenaryCannotBePlaced()
    {
        RunningGame.InCity();
        // The server names a fighting mercenary (101206) that the roster does not hold.
        HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().m_mercenNetData.Clear();
        Link.Send(101206, 99);
        Link.Clear();
        try
        {
            string thrown = ReturningPlayerTests.Exceptions(() =>
            {
                FightTheLadderRival();
                RunningGame.Until(() => GameCoreLib.Main.currentSceneName == "HKScene_PveTianTi", "the ladder fight loads");
                Link.Frames(2);
            });
            Assert.Equal(string.Empty, thrown);
        }
        finally
        {
            Link.Send(101206, 0);
            BackToCity();
        }
    }

    [Fact]
    public void TheHeroWhoReentersTheCityWearsWhatHePutOn()
    {
        RunningGame.InCity();
        // The helm's model: a source model holding the part (the content its avatar names).
        GameObject source = new GameObject("RL_Gear");
        GameObject part = new GameObject("Horn01");
        part.transform.parent = source.transform;
        Mesh horn = new Mesh { vertices = new[] { Vector3.zero, Vector3.up, Vector3.left }, triangles = new[] { 0, 1, 2 } };
        part.AddComponent<SkinnedMeshRenderer>().sharedMesh = horn;
        source.SetActive(false);
        Resources.Provide("RL_Gear", source);
        try
        {
            // The server's item list holds the helm, and its reply puts it on; then the role list's
            // and the city's scene loads make a new hero.
            Link.Send(100714, (short)1, Helm, 1, (byte)0);
            Link.Send(100710, (short)1, Helm, 1, (byte)1);
            LoginTests.RoleList().ClickenterGame();
            RunningGame.UntilInCity("Ann");

            SkinnedMeshRenderer worn = Hero.GetComponent<SkinnedMeshRenderer>();
            Assert.NotNull(worn);
            Assert.Equal(horn.vertices, worn.sharedMesh.vertices);
        }
        finally
        {
            Link.Send(100715, (short)1, Helm, 0, (byte)0);
        }
    }

    [Fact]
    public void ASkillLearnedAfterTheHudFirstOpenedShowsOnItInTheNextFight()
    {
        RunningGame.InCity();
        Link.SendHeroProperties(HKPropertyType.血量, 1000L, HKPropertyType.当前血量, 1000L);
        InWorldBoss();
        BackToCity();
        // Between the fights the server gives the hero Gale (100303) and puts it on the last skill
        // key (100308: key 5, Spell04).
        Link.Send(100303, (short)Gale, (short)1);
        Link.Send(100308, (short)Gale, (byte)5);
        InWorldBoss();
        try
        {
            HKUISkillAttack gale = UI.GetWindow<HKUISkillControlWindow>(HKUIDefine.WindowType.FightButton).skillsObject[5];
            Assert.True(gale.isUnLock());
            Assert.Equal("icon_9051", gale.icon.spriteName);
        }
        finally
        {
            BackToCity();
        }
    }

    /// <summary>The world boss scene as the server's Shenyun entry reply (107306) loads it, its stage time (107305) first.</summary>
    private static void InWorldBoss()
    {
        Link.Send(107305, (byte)1, 600, (byte)1);
        Link.Send(107306, 1, (byte)1);
        RunningGame.Until(() => GameCoreLib.Main.currentSceneName == "HKScene_WorldBoss02" && UI.IsOpen(HKUIDefine.WindowType.FightButton), "the hero is in the world boss scene");
        Link.Frames(2);
    }
}
