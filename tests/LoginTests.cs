/*
 * Drives the running game from login into the main city and back to the role list. It checks the
 * hero, scene and server that login lands on. It checks that deleting a role updates both the
 * server's role list and the window, and that an empty role name leaves the role count and hero id
 * unchanged. RoleList reopens the role list by logging in again or through the Android SDK
 * callback, and hands its window to the role tests. The two resource tests point
 * HKResouseVersionCheck's static server URL at a temporary folder, seed local and remote
 * res_version.json files, and call Update until stepFlag leaves 1. They restore the URL and files
 * in finally blocks, because both are shared with later tests.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// From the login panel to the main city, through the game server stand-in; the role
// list; the resource check before the login.
[Collection("data")]
public class LoginTests
{
    private static HKUIManager UI
    {
        get { return HKSingletonMonoBehaviour<HKUIManager>.GetInstance(); }
    }

    [Fact]
    public void LoginCreatesAnnAndJoinsTheMainCity()
    {
        RunningGame.InCity();

        HKHeroL hero = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero;
        Assert.Equal("Ann", hero.Data.m_name);
        // The hero's id matches the static heroId, so the hero object is the role that just logged
        // in.
        Assert.Equal(HKSpriteManager.heroId, hero.Data.id);
        Assert.Equal("HKScene_MainCity", GameCoreLib.Main.currentSceneName);
        Assert.Equal(GameServer.Server.ServerId, HKSingletonMonoBehaviour<HKServerInfoManager>.GetInstance().currServerInfo.id);
        // (InCity waited for the city HUD to open; later tests may have closed it since.)
        Assert.NotNull(hero.ui);
    }

    // Back to the role list: the account logs in again, through the login panel or the SDK's login callback.
    internal static HKUISelectRoleWindow RoleList(bool throughTheSdk = false)
    {
        HKApplicationEvent.ReSelectedHero();
        if (throughTheSdk)
        {
            // The SDK callback is sent only once the login panel exists.
            RunningGame.Until(() => LoginWindow.instance != null, "the login panel shows");
            HKSingletonMonoBehaviour<HKAndroidSDK_GALRINEX>.GetInstance().OnAndroidSDKLoginCallBack("tester");
        }
        else
        {
            RunningGame.LogIn();
        }
        // Both paths must end with the SelectRole window open and the login panel gone: the method
        // waits for the first and asserts the second.
        RunningGame.Until(() => UI.IsOpen(HKUIDefine.WindowType.SelectRole), "the role list opens");
        Assert.True(LoginWindow.instance == null, "the login panel closed");
        return UI.GetWindow<HKUISelectRoleWindow>(HKUIDefine.WindowType.SelectRole);
    }

    [Fact]
    public void ADeletedRoleLeavesTheListAndTheOtherEntersTheGame()
    {
        RunningGame.InCity();
        // A second role, Bob, from the role list's create button; creating enters the game.
        RoleList().OnCreateRoleButton();
        RunningGame.Create("Bob");
        RunningGame.UntilInCity("Bob");

        // This time through the SDK, so both login paths are covered; Bob, the last role played,
        // is the one selected.
        HKUISelectRoleWindow roles = RoleList(true);
        Assert.Equal("Ann", roles.RoleList[0].labelName.text);
        Assert.Equal("Bob", roles.RoleList[1].labelName.text);
        Assert.Equal("Bob", roles.currSelectHeroData.m_name);

        // deleteHero opens a dialog naming the selected role, Bob.
        roles.deleteHero(null);
        HKCommonDialogWindow dialog = UI.GetWindow<HKCommonDialogWindow>(HKUIDefine.WindowType.CommonDialogWindow);
        Assert.Contains("Bob", dialog.txt.text);
        // The delete dialog's buttons are swapped: its "Confirm" is the cancel button.
        UICamera.Notify(dialog.cancelBtn.gameObject, "OnClick", null);
        // The wait is on the server's role list rather than the window, since the deletion
        // completes only with the server's reply.
        RunningGame.Until(() => C100003_RoleListBack.rolelistDatas.Count == 1, "the server deleted Bob");

        Assert.Equal("Ann", C100003_RoleListBack.rolelistDatas[0].m_name);
        Assert.Equal("Ann", roles.RoleList[0].labelName.text);
        // The window keeps its second slot but hides its hero object, and the selection falls back
        // to Ann.
        Assert.False(roles.RoleList[1].showHeroObj.activeSelf);
        Assert.Equal("Ann", roles.currSelectHeroData.m_name);

        roles.ClickenterGame();
        RunningGame.UntilInCity("Ann");
    }

    [Fact]
    public void AnEmptyRoleNameSendsNoCreateRequest()
    {
        RunningGame.InCity();
        // Role count and hero id are kept, so the test can show that neither changed.
        int roles = C100003_RoleListBack.rolelistDatas.Count;
        int heroId = HKSpriteManager.heroId;
        GameObject button = new GameObject("create");
        UIInput name = new GameObject("name").AddComponent<UIInput>();
        name.value = string.Empty;
        // The button is set up as a create button with an empty name: its HKUIInterface lists the
        // name input, and the UI manager's currentClick points at it.
        button.AddComponent<Assets.CymeRix.HKModel.HKUI.L.HKUIInterface>().gameObjectsParams = new[] { name.gameObject };
        UI.currentClick = button.AddComponent<UIButton>();

        new HKUICreateRoleButton(default(Assets.CymeRix.HKModel.HKUI.L.UILogicType), null).OnClick();
        // Thirty frames give any request time to be answered before the counts are compared.
        Link.Frames(30);

        // A created role would come back (100004), join the list and enter the game.
        Assert.Equal(roles, C100003_RoleListBack.rolelistDatas.Count);
        Assert.Equal(heroId, HKSpriteManager.heroId);
        UnityEngine.Object.Destroy(button);
        UnityEngine.Object.Destroy(name.gameObject);
    }

    [Fact]
    public void TheResourceCheckEndsOnlyOnceTheNewerFilesAreDownloaded()
    {
        // The game must have reached its login state before the check is run by hand.
        Assert.Contains("HKAppLoginState", RunningGame.Log);
        string remote = Path.Combine(Path.GetTempPath(), "res-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(remote);
        File.WriteAllText(Path.Combine(remote, "res_version.json"), "{\"RECORDS\":[{\"version\":2.0,\"path\":\"a.txt\"},{\"version\":1.0,\"path\":\"b.txt\"}]}");
        File.WriteAllText(Path.Combine(remote, "a.txt"), "A2");
        File.WriteAllText(Path.Combine(remote, "b.txt"), "B1");
        string local = GameResources.LocalPathURL;
        Directory.CreateDirectory(local);
        // Remote lists a.txt at 2.0 and b.txt at 1.0, while local lists both at 1.0 with neither
        // file present, so only a.txt is newer.
        File.WriteAllText(local + "res_version.json", "{\"RECORDS\":[{\"version\":1.0,\"path\":\"a.txt\"},{\"version\":1.0,\"path\":\"b.txt\"}]}");
        File.Delete(local + "a.txt");
        File.Delete(local + "b.txt");
        string url = HKResouseVersionCheck.resServerUrl;
        // A file URL with a trailing slash, so resource paths can be appended to it.
        HKResouseVersionCheck.resServerUrl = new Uri(remote).AbsoluteUri + "/";
        try
        {
            HKResouseVersionCheck check = new HKResouseVersionCheck();
            check.Start();
            // Before the version file arrives there is nothing to download yet: the check goes on.
            check.Update();
            Assert.Equal(1, check.stepFlag);
            // At most 200 frames, one Update each, while stepFlag stays at 1.
            for (int i = 0; i < 200 && check.stepFlag == 1; i++)
            {
                Link.Frames(1);
                check.Update();
            }

            Assert.Equal(2, check.stepFlag);
            Assert.Equal(100f, check.loadingProcess());
            Assert.Equal("A2", File.ReadAllText(local + "a.txt"));
            // b.txt is not newer, so it is not fetched even though it is missing locally.
            Assert.False(File.Exists(local + "b.txt"));
            // The local version file is replaced by the remote one once every download has
            // succeeded.
            Assert.Contains("2.0", File.ReadAllText(local + "res_version.json"));
        }
        finally
        {
            HKResouseVersionCheck.resServerUrl = url;
            File.Delete(local + "a.txt");
            File.Delete(local + "res_version.json");
            Directory.Delete(remote, true);
        }
    }

    [Fact]
    public void AFailedResourceLeavesTheOldVersionFileSoItIsFetchedAgain()
    {
        Assert.Contains("HKAppLoginState", RunningGame.Log);
        string remote = Path.Combine(Path.GetTempPath(), "res-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(remote);
        // c.txt is listed but the server hasn't got it.
        File.WriteAllText(Path.Combine(remote, "res_version.json"), "{\"RECORDS\":[{\"version\":2.0,\"path\":\"a.txt\"},{\"version\":2.0,\"path\":\"c.txt\"}]}");
        File.WriteAllText(Path.Combine(remote, "a.txt"), "A2");
        string local = GameResources.LocalPathURL;
        Directory.CreateDirectory(local);
        string old = "{\"RECORDS\":[{\"version\":1.0,\"path\":\"a.txt\"},{\"version\":1.0,\"path\":\"c.txt\"}]}";
        File.WriteAllText(local + "res_version.json", old);
        string url = HKResouseVersionCheck.resServerUrl;
        HKResouseVersionCheck.resServerUrl = new Uri(remote).AbsoluteUri + "/";
        try
        {
            HKResouseVersionCheck check = new HKResouseVersionCheck();
            check.Start();
            for (int i = 0; i < 200 && check.stepFlag == 1; i++)
            {
                Link.Frames(1);
                check.Update();
            }

            // With c.txt missing on the server the check still finishes, and a.txt is still
            // written.
            Assert.Equal(2, check.stepFlag);
            Assert.Equal("A2", File.ReadAllText(local + "a.txt"));
            // The old version file stays, so the next check finds a.txt and c.txt outdated again.
            Assert.Equal(old, File.ReadAllText(local + "res_version.json"));
        }
        finally
        {
            HKResouseVersionCheck.resServerUrl = url;
            File.Delete(local + "a.txt");
            File.Delete(local + "res_version.json");
            Directory.Delete(remote, true);
        }
    }
}
