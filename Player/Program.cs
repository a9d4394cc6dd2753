using System;
using System.IO;
using ElnoDex;
using GameCoreLib;
using UnityEngine;

/// <summary>
/// The start: does what the Unity player does for this game and no more. It puts the table file
/// in StreamingAssets and the shipped data files in the run's Resources, builds the HKFramework
/// prefab from the framework's classes and hands it and the window layouts to the engine's
/// Resources, creates the first scene's object with HKAppBootstrap, then runs frames.
/// </summary>
public static class Program
{
    public const float FrameTime = 1f / 30f;

    public static int Main(string[] args)
    {
        int frames = 300;
        int at = Array.IndexOf(args, "--frames");
        if (at >= 0 && at + 1 < args.Length)
        {
            frames = int.Parse(args[at + 1]);
        }
        StartGame();
        RunFrames(frames);
        return 0;
    }

    /// <summary>The host's part: the table file, the HKFramework prefab, the window layouts (WindowLayouts) and the first scene's object.</summary>
    public static void StartGame()
    {
        AllDataFile.Make(Path.Combine(Application.streamingAssetsPath, AllDataFile.FileName), typeof(HKAppMain).Assembly);
        ShipResources();

        var framework = new GameObject("HKFramework");
        Resources.Provide("HKFramework", framework);
        framework.AddComponent<HKUnityResMgrServiceProvider>();
        framework.AddComponent<HKAppMain>();
        framework.AddComponent<HKFramework>();
        WindowLayouts.Provide();

        new GameObject("HKAppBootstrap").AddComponent<HKAppBootstrap>();
    }

    /// <summary>
    /// The data files shipped in Player/Resources (the random role names) go to the run's Resources
    /// folder, where the game reads its text assets; a file already there is kept.
    /// </summary>
    private static void ShipResources()
    {
        string to = Path.Combine(Application.dataPath, "..", "Resources");
        Directory.CreateDirectory(to);
        foreach (string file in Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Resources")))
        {
            string target = Path.Combine(to, Path.GetFileName(file));
            if (!File.Exists(target))
            {
                File.Copy(file, target);
            }
        }
    }

    public static void RunFrames(int frames)
    {
        for (int i = 0; i < frames && !PlayerLoop.QuitRequested; i++)
        {
            PlayerLoop.Frame(FrameTime);
        }
    }
}
