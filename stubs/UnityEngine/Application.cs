// Stand-in for the Unity engine: Application, a desktop player whose folders live under ./run/ of the current directory.
using System;
using System.IO;

namespace UnityEngine
{
    public static partial class Application
    {
        internal static string Folder(string sub)
        {
            string path = Path.Combine(Directory.GetCurrentDirectory(), "run", sub).Replace('\\', '/').TrimEnd('/');
            Directory.CreateDirectory(path);
            return path;
        }

        public static string dataPath { get { return Folder("Data"); } }
        public static string persistentDataPath { get { return Folder("persistent"); } }
        public static string streamingAssetsPath { get { return Folder("Data/StreamingAssets"); } }
        public static string temporaryCachePath { get { return Folder("cache"); } }

        /// <summary>
        /// Always WindowsPlayer on any system, and version below is fixed at 1.0 rather than taken
        /// from the build.
        /// </summary>
        public static RuntimePlatform platform { get { return RuntimePlatform.WindowsPlayer; } }
        public static bool isPlaying { get { return true; } }
        public static string version { get { return "1.0"; } }

        public static void Quit() { PlayerLoop.QuitRequested = true; }

        [Obsolete] public static void LoadLevel(string name) { SceneManagement.SceneManager.LoadScene(name); }
    }

    public enum RuntimePlatform
    {
        OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11,
        LinuxPlayer = 13, LinuxEditor = 16
    }
}
