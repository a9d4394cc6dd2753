// Stand-in for Tencent Bugly: crash reporting is not available here. It keeps what it was told and reports nothing.
using UnityEngine;

public static partial class BuglyAgent
{
    public static bool IsDebugMode { get; private set; }

    public static string AppId { get; private set; }

    public static void ConfigDebugMode(bool enable)
    {
        IsDebugMode = enable;
    }

    public static void InitWithAppId(string appId)
    {
        AppId = appId;
        Debug.Log("BuglyAgent: crash reporting is not available; nothing is reported.");
    }

    public static void EnableExceptionHandler()
    {
    }
}
