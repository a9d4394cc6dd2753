// Stand-in for the Unity engine: Screen, a fixed 1280x720 window.
namespace UnityEngine
{
    public static partial class Screen
    {
        public static int width { get { return 1280; } }
        public static int height { get { return 720; } }
        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
    }

    public sealed partial class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }
}
