// Stand-in for NGUI: Localization, looks a key up in the loaded dictionary (the key itself when absent).
using System.Collections.Generic;

public static class Localization
{
	public delegate byte[] LoadFunction(string path);

	public static Dictionary<string, string> dictionary = new Dictionary<string, string>();

	public static string Get(string key)
	{
		if (string.IsNullOrEmpty(key)) return null;
		string val;
		return dictionary.TryGetValue(key, out val) ? val : key;
	}
}
