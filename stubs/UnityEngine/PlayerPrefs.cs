// Stand-in for the Unity engine: PlayerPrefs, kept in memory and saved to run/PlayerPrefs.txt on each change.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public static partial class PlayerPrefs
    {
        static Dictionary<string, object> s_values;

        static string FilePath { get { return Path.Combine(Application.Folder(""), "PlayerPrefs.txt"); } }

        // One line a key: kind, key, value (tab-separated, escaped).
        static Dictionary<string, object> Values
        {
            get
            {
                if (s_values != null) return s_values;
                s_values = new Dictionary<string, object>();
                if (File.Exists(FilePath))
                    foreach (string line in File.ReadAllLines(FilePath, Encoding.UTF8))
                    {
                        string[] p = line.Split('\t');
                        if (p.Length != 3) continue;
                        string key = Unescape(p[1]), val = Unescape(p[2]);
                        if (p[0] == "i") s_values[key] = int.Parse(val, CultureInfo.InvariantCulture);
                        else if (p[0] == "f") s_values[key] = float.Parse(val, CultureInfo.InvariantCulture);
                        else s_values[key] = val;
                    }
                return s_values;
            }
        }
        static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }
        static string Unescape(string s)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '\\' && i + 1 < s.Length)
                {
                    char c = s[++i];
                    sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
                }
                else sb.Append(s[i]);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Each Set and DeleteKey rewrites the whole file at once through Save, whereas Unity keeps
        /// changes in memory until Save or a normal quit.
        /// </summary>
        public static void SetInt(string key, int value) { Values[key] = value; Save(); }
        public static void SetFloat(string key, float value) { Values[key] = value; Save(); }
        public static void SetString(string key, string value) { Values[key] = value ?? ""; Save(); }
        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue) { return Values.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
        public static float GetFloat(string key) { return GetFloat(key, 0f); }
        public static float GetFloat(string key, float defaultValue) { return Values.TryGetValue(key, out object v) && v is float f ? f : defaultValue; }
        public static string GetString(string key) { return GetString(key, ""); }
        public static string GetString(string key, string defaultValue) { return Values.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
        public static bool HasKey(string key) { return Values.ContainsKey(key); }
        public static void DeleteKey(string key) { Values.Remove(key); Save(); }

        public static void Save()
        {
            var sb = new StringBuilder();
            foreach (KeyValuePair<string, object> kv in Values)
            {
                string kind = kv.Value is int ? "i" : kv.Value is float ? "f" : "s";
                string val = kv.Value is IFormattable f ? f.ToString(null, CultureInfo.InvariantCulture) : (string)kv.Value;
                sb.Append(kind).Append('\t').Append(Escape(kv.Key)).Append('\t').Append(Escape(val)).Append('\n');
            }
            File.WriteAllText(FilePath, sb.ToString(), Encoding.UTF8);
        }
    }
}
