using System;
using System.IO;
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
