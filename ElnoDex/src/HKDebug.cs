using UnityEngine;

/// <summary>
/// The game's debug log. Each line is "[tag] message"; the colour names (e.g. "g") are the ones
/// the Unity console showed the line in and don't change the text. Log, LogBlue, LogOrange,
/// LogMagenta and WewantPackageLeak print only while IsDebug; Error always prints.
/// </summary>
public static class HKDebug
{
    public enum HKDebugType
    {
        g,
    }

    public static bool IsDebug = true;

    /// <summary>
    /// Set by the GM window with requestManager, which the log upload sends through.
    /// </summary>
    public static bool isSendToServer;
    public static object requestManager;

    public static void Log(object _message, string _color = null, string _tag = null)
    {
        if (IsDebug)
        {
            Debug.Log(Format(_message, _tag));
        }
    }

    public static void Log(object _message, HKDebugType _type, string _tag = null)
    {
        Log(_message, _type.ToString(), _tag);
    }

    public static void LogBlue(object _message, string _tag = null)
    {
        Log(_message, "blue", _tag);
    }

    public static void LogOrange(object _message, string _tag = null)
    {
        Log(_message, "orange", _tag);
    }

    public static void LogMagenta(object _message, string _tag = null)
    {
        Log(_message, "magenta", _tag);
    }

    public static void Error(object _message, string _tag = null)
    {
        Debug.LogError(Format(_message, _tag));
    }

    /// <summary>
    /// Marks a message sent on its own by the client (not asked for by the player), for finding
    /// packets sent without need.
    /// </summary>
    public static void WewantPackageLeak(string _message)
    {
        Log(_message, "orange", "WewantPackageLeak");
    }

    private static string Format(object _message, string _tag)
    {
        string text = null == _message ? "null" : _message.ToString();
        return string.IsNullOrEmpty(_tag) ? text : "[" + _tag + "] " + text;
    }
}
