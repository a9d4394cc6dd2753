using System;
using System.Globalization;
using UnityEngine;

namespace ElnoDex
{
    /// <summary>
    /// IConfigManager kept in the player's prefs: each value is stored as invariant text under
    /// its key and read back as the type asked for.
    /// </summary>
    [HKSingletonTag]
    public class ConfigManager : IConfigManager
    {
        public T Get<T>(string key, T def)
        {
            if (!PlayerPrefs.HasKey(key))
            {
                return def;
            }
            string text = PlayerPrefs.GetString(key, null);
            if (text == null)
            {
                return def;
            }
            try
            {
                return (T)Convert.ChangeType(text, typeof(T), CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                return def;
            }
        }

        public void Set<T>(string key, T value)
        {
            PlayerPrefs.SetString(key, Convert.ToString(value, CultureInfo.InvariantCulture));
            PlayerPrefs.Save();
        }
    }
}
