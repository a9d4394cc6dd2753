using System;
using System.IO;
using Microsoft.Data.Sqlite;
using UnityEngine;
using Xunit;

// A returning player, with the classes and default parts the Player's table file ships:
// the second login's role list and the city, the create window's class names, the piece a hero
// puts on after scene loads worn beside the others, and a skill button's cooldown.
[Collection("data")]
public class ReturningPlayerTests
{
    // A helm and boots whose model the test gives, and a skill with an 8 s cooldown.
    private const int Helm = 7310;
    private const int Boots = 7311;
    private const int Quake = 9041;

    /// <summary>The table rows these tests read, put in the data file with the others.</summary>
    public static void AddRows(SqliteConnection c)
    {
        JoinRows.Row(c, "item_model", "id", Helm, "name_i18n", "Iron Helm", "kind", 10, "equipment_position", (int)HKItemDefine.装备部位.头盔,
            "occupation_limit", 0, "step", 1, "grade", 2, "avatar", "RP_Gear/Helm01");
        JoinRows.Row(c, "item_model", "id", Boots, "name_i18n", "Iron Boots", "kind", 10, "equipment_position", (int)HKItemDefine.装备部位.鞋子,
            "occupation_limit", 0, "step", 1, "grade", 2, "avatar", "RP_Gear/Boots01");
        JoinRows.Row(c, "skill", "id", Quake, "skill_name_i18n", "Quake", "skill_icon", "icon_9041", "cool_time", 8);
    }

    private static HKUIManager UI
    {
        get { return HKSingletonMonoBehaviour<HKUIManager>.GetInstance(); }
    }

    // What the game reported as thrown while this ran.
    internal static string Exceptions(Action _run)
    {
        TextWriter console = Console.Error;
        StringWriter errors = new StringWriter();
        Console.SetError(errors);
        try
        {
            _run();
        }
        finally
        {
            Console.SetError(console);
        }
        string text = errors.ToString();
        int at = text.IndexOf("Exception: ", StringComparison.Ordinal);
        return at < 0 ? string.Empty : text.Substring(at);
    }

    [Fact]
    public void ASecondLoginListsTheRoleAndEntersTheCityWithNoThrow()
    {
        RunningGame.InCity();
        string thrown = Exceptions(() =>
        {
            HKUISelectRoleWindow roles = LoginTests.RoleList();
            Assert.Equal("Ann", roles.RoleList[0].labelName.text);
            roles.ClickenterGame();
            RunningGame.UntilInCity("Ann");
        });
        Assert.Equal(string.Empty, thrown);
    }

    [Fact]
    public void AClassClickOnTheCreateWindowShowsThatClassesName()
    {
        RunningGame.InCity();
        LoginTests.RoleList().OnCreateRoleButton();
        RunningGame.Until(() => UI.IsOpen(HKUIDefine.WindowType.CreateHeroWindow), "the create window opens");
        HKCreateRoleWindow_New create = UI.GetWindow<HKCreateRoleWindow_New>(HKUIDefine.WindowType.CreateHeroWindow);

        UICamera.Notify(create.createHeroButton[1].gameObject, "OnClick", null);
        Assert.Equal("Shadow", create.labelJobName.text);
        UICamera.Notify(create.createHeroButton[2].gameObject, "OnClick", null);
        Assert.Equal("Wizard", create.labelJobName.text);

        // Back to the role list, and Ann enters the game.
        create.closeWindow();
        UI.GetWindow<HKUISelectRoleWindow>(HKUIDefine.WindowType.SelectRole).ClickenterGame();
        RunningGame.UntilInCity("Ann");
    }

    [Fact]
    public void APieceTheHeroPutsOnAfterSceneLoadsIsWornBesideTheOthers()
    {
        RunningGame.InCity();
        // The pieces' model: a source model holding the parts (the content their avatars name).
        GameObject source = new GameObject("RP_Gear");
        Mesh helm = Part(source, "Helm01", Vector3.forward), boots = Part(source, "Boots01", Vector3.back);
        source.SetActive(false);
        Resources.Provide("RP_Gear", source);
        try
        {
            // The server's item list holds the helm and the boots, and its reply puts the helm on;
            // the equip window (the menu's EquipDress module) shows the hero wearing it.
            Link.Send(100714, (short)2, Helm, 1, (byte)0, Boots, 1, (byte)0);
            Link.Send(100710, (short)1, Helm, 1, (byte)1);
            HKEventSystem.getInstance().broadcastEvent(1019, HKModuleDefine.moduleType.EquipDress);
            Link.Frames(3);
            Assert.Equal(helm.vertices, Worn().vertices);
            UI.CloseWindow(HKUIDefine.WindowType.EquipWindow);

            // The role list's and the city's scene loads; in the city the boots go on.
            LoginTests.RoleList().ClickenterGame();
            RunningGame.UntilInCity("Ann");
            HKEventSystem.getInstance().broadcastEvent(1019, HKModuleDefine.moduleType.EquipDress);
            Link.Send(100710, (short)1, Boots, 1, (byte)1);
            Link.Frames(3);

            Vector3[] worn = Worn().vertices;
            Assert.Equal(6, worn.Length);
            Assert.Contains(Vector3.forward, worn);
            Assert.Contains(Vector3.back, worn);
        }
        finally
        {
            UI.CloseWindow(HKUIDefine.WindowType.EquipWindow);
            Link.Send(100715, (short)2, Helm, 0, (byte)0, Boots, 0, (byte)0);
        }
    }

    // A part of a source model: a skinned mesh of one triangle with this corner.
    private static Mesh Part(GameObject _source, string _name, Vector3 _corner)
    {
        GameObject part = new GameObject(_name);
        part.transform.parent = _source.transform;
        Mesh mesh = new Mesh { vertices = new[] { Vector3.zero, Vector3.up, _corner }, triangles = new[] { 0, 1, 2 } };
        part.AddComponent<SkinnedMeshRenderer>().sharedMesh = mesh;
        return mesh;
    }

    // The mesh dressed on the equip window's model of the hero.
    private static Mesh Worn()
    {
        HKEquipWindow window = UI.GetWindow<HKEquipWindow>(HKUIDefine.WindowType.EquipWindow);
        GameObject model = window.defaultNativeModelComponent.GetComponent<HKUIAvatarComponent>().model_3d;
        return model.GetComponent<SkinnedMeshRenderer>().sharedMesh;
    }

    [Fact]
    public void ATapOnASkillWithACooldownShowsItsRingAndSecondsUntilTheCooldownEnds()
    {
        RunningGame.InCity();
        // The server gives the hero Quake (100303) and puts it on the HUD's last skill key (100308:
        // key 5, Spell04); the hero that next enters the city fights with it there. The world boss
        // scene (its stage time 107305, its entry reply 107306) opens the fight HUD.
        Link.Send(100303, (short)Quake, (short)1);
        Link.Send(100308, (short)Quake, (byte)5);
        LoginTests.RoleList().ClickenterGame();
        RunningGame.UntilInCity("Ann");
        Link.SendHeroProperties(HKPropertyType.血量, 1000L, HKPropertyType.当前血量, 1000L);
        Link.Send(107305, (byte)1, 600, (byte)1);
        Link.Send(107306, 1, (byte)1);
        RunningGame.Until(() => GameCoreLib.Main.currentSceneName == "HKScene_WorldBoss02" && UI.IsOpen(HKUIDefine.WindowType.FightButton), "the hero is in the world boss scene");
        try
        {
            HKUISkillControlWindow hud = UI.GetWindow<HKUISkillControlWindow>(HKUIDefine.WindowType.FightButton);
            HKUISkillAttack quake = hud.skillsObject[5];
            UICamera.Notify(quake.gameObject, "OnPress", true);
            UICamera.Notify(quake.gameObject, "OnPress", false);
            Link.Frames(3);

            Assert.False(quake.iscdOver);
            Assert.True(quake.cdGameobj[0].fillAmount > 0.9f);
            Assert.Equal(quake.cdGameobj[0].fillAmount, quake.cdGameobj[1].fillAmount);
            Assert.Equal("8", quake.CdNumUiLabel.text);
            Link.Frames(60);
            Assert.Equal("6", quake.CdNumUiLabel.text);

            RunningGame.Until(() => quake.iscdOver, "the cooldown ends", 300);
            Assert.Equal(0f, quake.cdGameobj[0].fillAmount);
            Assert.Equal(string.Empty, quake.CdNumUiLabel.text);
        }
        finally
        {
            HKEventSystem.getInstance().broadcastEvent(1123, null);
            Link.Expect(101105);
            Link.Send(101105);
            RunningGame.UntilInCity("Ann");
            Link.Clear();
        }
    }
}
