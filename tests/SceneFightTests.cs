using System.Linq;
using Microsoft.Data.Sqlite;
using UnityEngine;
using Xunit;

// Combat and scenes through the running game: the hero dressed in the gear it puts on,
// the world boss scene the server's reply loads, the city after a fight, a stage entered from the
// world map module, and the hero's death and revive in it. Each test returns the hero to the city.
[Collection("data")]
public class SceneFightTests
{
    private const string WorldBoss = "HKScene_WorldBoss02";
    private const string Stage = "HKScene_GameInstance";
    // A stage of chapter 49 (the largest stage id the tests record) and its config.
    private const int StageId = 4901;
    private const int StageConfig = 1001;
    // A sword whose model is given (the hero's default parts are the Player's).
    private const int GearSword = 7302;

    /// <summary>The table rows these tests read, put in the data file with the others.</summary>
    public static void AddRows(SqliteConnection c)
    {
        JoinRows.Row(c, "instance_model", "id", StageId, "chapter_id", 49, "instance_type", 1, "difficulty", 1, "defence_instance_config_id", StageConfig);
        JoinRows.Row(c, "item_model", "id", GearSword, "name_i18n", "Long Sword", "kind", 10, "equipment_position", (int)HKItemDefine.装备部位.武器,
            "occupation_limit", 0, "step", 1, "grade", 2, "avatar", "SF_Gear/Sword01");
    }

    private static HKUIManager UI
    {
        get { return HKSingletonMonoBehaviour<HKUIManager>.GetInstance(); }
    }

    private static HKHeroL Hero
    {
        get { return HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero; }
    }

    private static void Click(Component _button)
    {
        UICamera.Notify(_button.gameObject, "OnClick", null);
    }

    /// <summary>
    /// The world boss scene as the server's Shenyun entry reply (107306) loads it, its stage time
    /// (107305) given first so that its fight windows open; the hero has HP (the property reply
    /// 100140) and its normal attack (100303).
    /// </summary>
    private static void InWorldBoss()
    {
        RunningGame.InCity();
        Link.SendHeroProperties(HKPropertyType.血量, 1000L, HKPropertyType.当前血量, 1000L);
        Link.Send(100303, (short)9011, (short)1);
        Link.Send(107305, (byte)1, 600, (byte)1);
        Link.Send(107306, 1, (byte)1);
        RunningGame.Until(() => GameCoreLib.Main.currentSceneName == WorldBoss && UI.IsOpen(HKUIDefine.WindowType.FightButton), "the hero is in the world boss scene");
        Link.Frames(2);
        Link.Clear();
    }

    /// <summary>Back to the city as the scenes' leave buttons ask for it (1123) and the server answers (101105).</summary>
    internal static void BackToCity()
    {
        HKEventSystem.getInstance().broadcastEvent(1123, null);
        Link.Expect(101105);
        Link.Send(101105);
        RunningGame.UntilInCity("Ann");
        Link.Clear();
    }

    [Fact]
    public void TheGearTheHeroPutsOnDressesItsModelOverItsDefaultParts()
    {
        RunningGame.InCity();
        // The sword's model: a source model holding the part (the content its avatar names).
        GameObject source = new GameObject("SF_Gear");
        GameObject sword = new GameObject("Sword01");
        sword.transform.parent = source.transform;
        Mesh blade = new Mesh { vertices = new[] { Vector3.zero, Vector3.up, Vector3.right }, triangles = new[] { 0, 1, 2 } };
        sword.AddComponent<SkinnedMeshRenderer>().sharedMesh = blade;
        source.SetActive(false);
        Resources.Provide("SF_Gear", source);
        HKEquipWindow window = UI.OpenWindow<HKEquipWindow>(HKUIDefine.WindowType.EquipWindow);
        try
        {
            Link.Send(100714, (short)1, GearSword, 1, (byte)0);
            Link.Send(100710, (short)1, GearSword, 1, (byte)1);
            Link.Frames(3);

            GameObject model = window.defaultNativeModelComponent.GetComponent<HKUIAvatarComponent>().model_3d;
            SkinnedMeshRenderer dressed = model.GetComponent<SkinnedMeshRenderer>();
            Assert.NotNull(dressed);
            Assert.Equal(blade.vertices, dressed.sharedMesh.vertices);
        }
        finally
        {
            UI.CloseWindow(HKUIDefine.WindowType.EquipWindow);
            Link.Send(100715, (short)1, GearSword, 0, (byte)0);
        }
    }

    [Fact]
    public void TheWorldBossSceneLoadsFromTheServersReplyAndItsHeroFights()
    {
        InWorldBoss();
        try
        {
            Assert.NotNull(Hero.Behavior);
            Assert.True(UI.IsOpen(HKUIDefine.WindowType.AutoFightWindow));
            Assert.True(UI.IsOpen(HKUIDefine.WindowType.BianShenControlWindow));
            HKUISkillControlWindow hud = UI.GetWindow<HKUISkillControlWindow>(HKUIDefine.WindowType.FightButton);
            HKUISkillAttack attack = hud.skillsObject[2];
            UICamera.Notify(attack.gameObject, "OnPress", true);
            UICamera.Notify(attack.gameObject, "OnPress", false);
            Assert.Equal(9011, Link.Expect(100902).ReadInt());
            Assert.Same(Hero.GetSpellDataById(9011), Hero.CurrentSpellDataL);
        }
        finally
        {
            BackToCity();
        }
    }

    [Fact]
    public void AfterAFightTheCityShowsItsHudAndNoFightWindow()
    {
        InWorldBoss();
        BackToCity();

        Assert.False(UI.IsOpen(HKUIDefine.WindowType.FightButton));
        Assert.False(UI.IsOpen(HKUIDefine.WindowType.BianShenControlWindow));
        Assert.False(UI.IsOpen(HKUIDefine.WindowType.AutoFightWindow));
        Assert.True(UI.IsOpen(HKUIDefine.WindowType.MainCity));
        Assert.True(UI.IsOpen(HKUIDefine.WindowType.MainHeroInfo));
        Assert.True(UI.IsOpen(HKUIDefine.WindowType.NGUIJoystick));
    }

    /// <summary>
    /// The world map module (a menu click's 1019) goes to the newest stage the server recorded
    /// (101102): the server is asked to enter it, and its reply (101101) loads the stage.
    /// </summary>
    internal static void InStage()
    {
        RunningGame.InCity();
        Link.Send(101102, (short)StageId, true, (byte)2, 1, 0);
        Link.Clear();
        HKEventSystem.getInstance().broadcastEvent(1019, HKModuleDefine.moduleType.worldMap);
        Link.Request enter = Link.Expect(101101);
        Assert.Equal(StageId, enter.ReadInt());
        Assert.Equal(StageConfig, enter.ReadInt());
        Link.Send(101101, StageId, StageConfig);
        RunningGame.Until(() => GameCoreLib.Main.currentSceneName == Stage, "the hero is in the stage");
        Link.Clear();
    }

    [Fact]
    public void TheWorldMapModuleEntersTheNewestStage()
    {
        InStage();
        try
        {
            Assert.Equal(StageId, HKGuanQiaPlay.Instance.data.dituId);
            Assert.Equal(StageConfig, HKGuanQiaPlay.Instance.data.guanQiaId);
        }
        finally
        {
            BackToCity();
        }
    }

    [Fact]
    public void TheEliteModuleOpensTheWorldMapOnItsEliteTab()
    {
        RunningGame.InCity();
        HKEventSystem.getInstance().broadcastEvent(1019, HKModuleDefine.moduleType.Instance_Elite);
        HKWorldMapWindow map = UI.GetWindow<HKWorldMapWindow>(HKUIDefine.WindowType.WorldMap);
        Assert.True(UI.IsOpen(HKUIDefine.WindowType.WorldMap));
        Assert.Same(map.m_menuList[1], map.currTabItem);
        Assert.True(map.m_menuList[1].spriteSelect.gameObject.activeSelf);
        Assert.False(map.m_menuList[1].spriteBG.gameObject.activeSelf);
        UI.CloseWindow(HKUIDefine.WindowType.WorldMap);
    }

    [Fact]
    public void TheHerosDeathInAStageOffersTheRebornWindowWhoseReviveStandsItUp()
    {
        InStage();
        GameObject zone = new GameObject("Evn_Trap_StayDam");
        try
        {
            Link.SendHeroProperties(HKPropertyType.血量, 1000L, HKPropertyType.当前血量, 1000L);
            // A damage zone that takes all the hero's HP (the combat tests' path).
            Evn_Trap_StayDam trap = zone.AddComponent<Evn_Trap_StayDam>();
            trap.DamRadio = 1f;
            trap.Attack();
            zone.SendMessage("OnTriggerStay", Hero.GetComponent<CharacterController>());
            Link.Frames(2);

            Assert.True(Hero.IsDead());
            Assert.True(UI.IsOpen(HKUIDefine.WindowType.RebornWindow));
            HKUIRebornWindow window = UI.GetWindow<HKUIRebornWindow>(HKUIDefine.WindowType.RebornWindow);
            Assert.Equal(1, HKGuanQiaPlay.Instance.data.HeroDeathNum);
            Assert.True(window.rebornBtn.activeSelf);

            UICamera.Notify(window.rebornBtn, "OnClick", null);
            Link.Expect(101109);
            Link.Send(101109, int.Parse(Hero.LocalId));
            Assert.False(UI.IsOpen(HKUIDefine.WindowType.RebornWindow));
            Assert.False(Hero.IsDead());
            Assert.Equal(1000, Hero.Data.HP);
        }
        finally
        {
            Object.Destroy(zone);
            BackToCity();
        }
    }

    [Fact]
    public void TheHerosDeathOnTheBattlefieldOffersTheReviveWindowNamingItsKiller()
    {
        RunningGame.InCity();
        // The battlefield's entry reply: camp 1, born at (5, 0, 5).
        Link.Send(110101, 1, 5f, 0f, 5f);
        RunningGame.Until(() => GameCoreLib.Main.currentSceneName == "HKScene_Kuafuzhan", "the hero is on the battlefield");
        HKSpriteManager sprites = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance();
        HKPlayerL gus = sprites.AddPlayerEnterMap(new HKSpriteData { id = 79, m_name = "Gus", HP = 500, hp_max = 500 }, new Vector3(6, 0, 5), false, false, "79");
        try
        {
            Link.SendHeroProperties(HKPropertyType.血量, 1000L, HKPropertyType.当前血量, 1000L);
            Hero.SpriteInjured(new HKAttackParams { source = gus, target = Hero, dam = new HKDamage.DamHandle { damNum = 1000 } });
            Link.Frames(2);

            Assert.True(UI.IsOpen(HKUIDefine.WindowType.ReviveWindow));
            HKUIReviveWindow window = UI.GetWindow<HKUIReviveWindow>(HKUIDefine.WindowType.ReviveWindow);
            Assert.Equal("You have been killed by Gus", window.labelKillDes.text);
            Link.Clear();
            Click(window.btnReviveDiamond);
            Link.Expect(HKRequestReviveManager.REQ_REVIVE);
        }
        finally
        {
            sprites.RemoveSpriteL(gus, true);
            BackToCity();
        }
        Assert.False(UI.IsOpen(HKUIDefine.WindowType.ReviveWindow));
    }
}
