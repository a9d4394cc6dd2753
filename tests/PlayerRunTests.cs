using UnityEngine;
using Xunit;

// A Player run as a player takes it: the windows the Player hands in, reached by
// the host's clicks through the running game.
[Collection("data")]
public class PlayerRunTests
{
    private static HKUIManager UI
    {
        get { return HKSingletonMonoBehaviour<HKUIManager>.GetInstance(); }
    }

    private static void Click(Component _c)
    {
        UICamera.Notify(_c.gameObject, "OnClick", null);
    }

    [Fact]
    public void TheMenusMallButtonOpensTheMall()
    {
        RunningGame.InCity();
        HKMenuWindow menu = UI.GetWindow<HKMenuWindow>(HKUIDefine.WindowType.MenuWindow);
        Assert.False(UI.IsOpen(HKUIDefine.WindowType.MallWindow));

        Click(menu.btnMall);
        Link.Frames(2);

        Assert.True(UI.IsOpen(HKUIDefine.WindowType.MallWindow));
        UI.CloseWindow(HKUIDefine.WindowType.MallWindow);
    }

    private static HKHeroL Hero
    {
        get { return HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero; }
    }

    /// <summary>The account logs in again from the city (the settings' change-role step): the role list.</summary>
    private static HKUISelectRoleWindow SecondLogin()
    {
        HKApplicationEvent.ReSelectedHero();
        RunningGame.LogIn();
        RunningGame.Until(() => UI.IsOpen(HKUIDefine.WindowType.SelectRole), "the role list opens");
        return UI.GetWindow<HKUISelectRoleWindow>(HKUIDefine.WindowType.SelectRole);
    }

    [Fact]
    public void ASecondLoginListsTheRoleAndTheAddSlotCreatesOneOfTheSecondClassWithARandomName()
    {
        RunningGame.InCity();
        HKUISelectRoleWindow roles = SecondLogin();
        Assert.Equal("Ann", roles.RoleList[0].labelName.text);
        Assert.True(roles.RoleList[0].showHeroObj.activeSelf);
        Assert.True(roles.RoleList[1].btnAddRole.gameObject.activeSelf);

        Click(roles.RoleList[1].btnAddRole);
        RunningGame.Until(() => UI.IsOpen(HKUIDefine.WindowType.CreateHeroWindow), "the create window opens");
        Assert.False(UI.IsOpen(HKUIDefine.WindowType.SelectRole));
        HKCreateRoleWindow_New create = UI.GetWindow<HKCreateRoleWindow_New>(HKUIDefine.WindowType.CreateHeroWindow);
        // The second class; its random name is a prefix and a girl's name.
        UICamera.Notify(create.createHeroButton[1].gameObject, "OnClick", null);
        create.m_randomName.text = string.Empty;
        Click(create.m_randomButton);
        string name = create.m_randomName.text;
        Assert.Matches("^(Al|Dor|Ul)(Ida|Lena|Mira|Una)$", name);

        UICamera.Notify(create.createBtn, "OnClick", null);
        RunningGame.UntilInCity(name);
        Assert.Equal((int)HKSpriteDefine.HKPlayerState.Assassin, Hero.Data.occupation);

        // The new role goes again, and Ann enters the game as before.
        roles = SecondLogin();
        Assert.Equal(name, roles.currSelectHeroData.m_name);
        roles.deleteHero(null);
        // The delete dialog's buttons are swapped: its "Confirm" is the cancel button.
        UICamera.Notify(UI.GetWindow<HKCommonDialogWindow>(HKUIDefine.WindowType.CommonDialogWindow).cancelBtn.gameObject, "OnClick", null);
        RunningGame.Until(() => C100003_RoleListBack.rolelistDatas.Count == 1, "the server deleted " + name);
        roles.ClickenterGame();
        RunningGame.UntilInCity("Ann");
    }

    [Fact]
    public void InTheBattlefieldTheMenuLeadsToATapOnTheNormalAttackCasts()
    {
        RunningGame.InCity();
        // The join reply gives no HP: the server's property reply gives it. The server gives the
        // hero its normal attack (a new skill: 100303).
        Link.SendHeroProperties(HKPropertyType.血量, 1000L, HKPropertyType.当前血量, 1000L);
        Link.Send(100303, (short)9011, (short)1);
        HKMenuWindow menu = UI.GetWindow<HKMenuWindow>(HKUIDefine.WindowType.MenuWindow);
        Click(menu.btnKuafuzhan);
        RunningGame.Until(() => UI.IsOpen(HKUIDefine.WindowType.KuafuzhanShenxiangWindow), "the battlefield's statues show");
        // One click opens the battlefield once: one statue request.
        Link.Expect(110102);
        Assert.False(Link.Sent(110102));
        Click(UI.GetWindow<HKUIKuafuzhanShenxiangWindow>(HKUIDefine.WindowType.KuafuzhanShenxiangWindow).btnEnter);
        Link.Expect(110101);
        // My camp 1, born at the origin.
        Link.Send(110101, 1, 0f, 0f, 0f);
        RunningGame.Until(() => GameCoreLib.Main.currentSceneName == "HKScene_Kuafuzhan" && UI.IsOpen(HKUIDefine.WindowType.FightButton), "the hero is in the battlefield");
        try
        {
            HKUISkillControlWindow hud = UI.GetWindow<HKUISkillControlWindow>(HKUIDefine.WindowType.FightButton);
            HKUISkillAttack attack = hud.skillsObject[2];
            Assert.IsType<HKUINormalAttack>(attack);
            Link.Clear();

            UICamera.Notify(attack.gameObject, "OnPress", true);
            UICamera.Notify(attack.gameObject, "OnPress", false);

            // No one to aim at: type 0, id -1.
            Link.Request cast = Link.Expect(100902);
            Assert.Equal(9011, cast.ReadInt());
            Assert.Equal(0, cast.ReadByte());
            Assert.Equal(-1, cast.ReadInt());
        }
        finally
        {
            HKSingletonMonoBehaviour<HKLoadSceneManager>.GetInstance().LoadSceneAsyncByName("HKScene_MainCity");
            RunningGame.UntilInCity("Ann");
            Link.Clear();
        }
    }

    [Fact]
    public void TheHeroMadeFromItsModelIsTheSpriteItsColliderFinds()
    {
        RunningGame.InCity();
        Assert.Same(Hero, Hero.gameObject.GetComponent<HKSpriteL>());
        // The hot spring's trigger knows the hero that walks in.
        GameObject spring = new GameObject("BathHolyLight");
        try
        {
            spring.AddComponent<HKBathHolyLightEnterEvent>();
            Link.Clear();
            spring.SendMessage("OnTriggerEnter", Hero.GetComponent<Collider>());
            Assert.Equal(1, Link.Expect(102501).ReadByte());
        }
        finally
        {
            Object.Destroy(spring);
        }
    }
}
