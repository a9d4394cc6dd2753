using System;
using System.IO;
using UnityEngine;
using Xunit;

// The program started as the Player starts it: the table file, the HKFramework prefab, the first
// scene's HKAppBootstrap, then frames. The game is started once for the tests that need it running.
public static class RunningGame
{
    private static readonly Lazy<string> log = new Lazy<string>(() =>
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            Program.StartGame();
            Program.RunFrames(300);
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    });

    /// <summary>What the game printed while it started.</summary>
    public static string Log
    {
        get { return log.Value; }
    }

    /// <summary>The game server stand-in the game logged in to, once the hero is in the city.</summary>
    public static GameServer.Server Server { get; private set; }

    private static GameServer.Server server;

    private static HKUIManager UI
    {
        get { return HKSingletonMonoBehaviour<HKUIManager>.GetInstance(); }
    }

    private static readonly Lazy<bool> city = new Lazy<bool>(() =>
    {
        Assert.Contains("HKAppLoginState", Log);
        server = new GameServer.Server(0);
        server.Start();
        // A test before may have connected the session to Link's own listener.
        HKNetManager.GetInstance().closeServer();
        PlayerPrefs.SetString(HKNetReconnection.ServerIPKey, "127.0.0.1");
        PlayerPrefs.SetInt(HKNetReconnection.ServerPortKey, server.Port);

        // A new account has no role: the create window; the hero "Ann" is created and joins.
        LogIn();
        Create("Ann");
        UntilInCity("Ann");
        Server = server;
        return true;
    });

    /// <summary>
    /// The running game logged in through the login panel to the game server stand-in (started
    /// here on a free port), with the hero "Ann" created, joined and placed in HKScene_MainCity,
    /// its HUD open. Done once; later calls return at once.
    /// </summary>
    public static void InCity()
    {
        Assert.True(city.Value);
        Link.Connect();
    }

    /// <summary>The login panel: the account "tester", the login button clicked as the host clicks.</summary>
    public static void LogIn()
    {
        Until(() => LoginWindow.instance != null && LoginWindow.instance.loWindow.activeSelf, "the login panel shows");
        LoginWindow.instance.id.text = "tester";
        UICamera.Notify(LoginWindow.instance.button.gameObject, "OnClick", null);
    }

    /// <summary>The create window: this name typed, the create button clicked.</summary>
    public static void Create(string name)
    {
        Until(() => UI.IsOpen(HKUIDefine.WindowType.CreateHeroWindow), "the create window opens");
        HKCreateRoleWindow_New create = UI.GetWindow<HKCreateRoleWindow_New>(HKUIDefine.WindowType.CreateHeroWindow);
        create.m_randomName.text = name;
        UICamera.Notify(create.createBtn, "OnClick", null);
    }

    /// <summary>Runs frames until the hero of this name is placed in the city, its HUD open and 100014 sent (taken).</summary>
    public static void UntilInCity(string name)
    {
        HKSpriteManager sprites = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance();
        Until(() => GameCoreLib.Main.currentSceneName == "HKScene_MainCity" && sprites.Hero != null && sprites.Hero.Data.m_name == name
            && UI.IsOpen(HKUIDefine.WindowType.MainCity) && server.Has(HKMSGCODEDEFINE.HKSCENE_100014_REQ_CONFIRM_SCENE_LOAD_COMPLETE), name + " is in the city");
        server.Take(HKMSGCODEDEFINE.HKSCENE_100014_REQ_CONFIRM_SCENE_LOAD_COMPLETE);
    }

    public static void Until(Func<bool> done, string what, int frames = 600)
    {
        for (int i = 0; i < frames && !done(); i++)
        {
            Link.Frames(1);
        }
        Assert.True(done(), "the game never got this far: " + what);
    }
}

[Collection("data")]
public class BootTests
{
    [Fact]
    public void TheFlowEntersEachStateInTurnUpToTheLogin()
    {
        string text = RunningGame.Log;
        string[] states = { "HKAppStateEnvInit", "HKAppStateComponentInit", "HKAppStateResUpdate", "HKAppStateLocalDataInit", "HKAppLoginState" };
        int at = -1;
        foreach (string state in states)
        {
            int found = text.IndexOf("enter GameCoreLib." + state, at + 1, StringComparison.Ordinal);
            Assert.True(found > at, state + " was not entered after the state before it:\n" + text);
            at = found;
        }
    }
}
