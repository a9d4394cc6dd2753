using UnityEngine;

/// <summary>
/// The game's local key-value store: string values kept in the player's prefs and saved on each
/// change.
/// </summary>
public static class HKPlayerPrefs
{
    public static bool HasKey(string _key)
    {
        return PlayerPrefs.HasKey(_key);
    }

    /// <summary>
    /// An empty string when the key is not set.
    /// </summary>
    public static string GetString(string _key)
    {
        return PlayerPrefs.GetString(_key);
    }

    public static void SetString(string _key, string _value)
    {
        PlayerPrefs.SetString(_key, _value);
        PlayerPrefs.Save();
    }

    public static void DeleteKey(string _key)
    {
        PlayerPrefs.DeleteKey(_key);
        PlayerPrefs.Save();
    }
}
