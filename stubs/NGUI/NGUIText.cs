// Stand-in for NGUI: NGUIText, text alignment and a plain size estimate for labels (no font is loaded).
using System;
using System.Text;
using UnityEngine;

public static class NGUIText
{
	public enum Alignment { Automatic, Left, Center, Right, Justified }

	// Removes colour and style tags ([ff0000], [-], [b], [url=...], [/url] ...), keeping the shown text.
	public static string StripSymbols(string text)
	{
		if (string.IsNullOrEmpty(text)) return text ?? "";
		StringBuilder sb = new StringBuilder(text.Length);
		for (int i = 0; i < text.Length; ++i)
		{
			if (text[i] == '[')
			{
				int end = text.IndexOf(']', i);
				if (end > i && IsTag(text.Substring(i + 1, end - i - 1))) { i = end; continue; }
			}
			sb.Append(text[i]);
		}
		return sb.ToString();
	}

	static bool IsTag(string t)
	{
		if (t.Length == 0) return false;
		if (t == "-" || t == "b" || t == "/b" || t == "i" || t == "/i" || t == "u" || t == "/u" || t == "s" || t == "/s"
			|| t == "sub" || t == "/sub" || t == "sup" || t == "/sup" || t == "/url" || t == "/c" || t == "c") return true;
		if (t.StartsWith("url=")) return true;
		if (t.Length != 6 && t.Length != 8) return false;
		foreach (char ch in t) if (!Uri.IsHexDigit(ch)) return false;
		return true;
	}

	// Advance of one character: full width for CJK and other wide scripts, half otherwise.
	public static float GlyphWidth(char ch, int fontSize, int spacingX)
	{
		return (ch >= 0x2E80 ? fontSize : fontSize * 0.5f) + spacingX;
	}

	// Estimated printed size of the text, wrapped at maxWidth when it is above zero.
	public static Vector2 CalculatePrintedSize(string text, int fontSize, int spacingX, int spacingY, float maxWidth)
	{
		string shown = StripSymbols(text);
		if (shown.Length == 0) return Vector2.zero;
		float widest = 0f, x = 0f;
		int lines = 1;
		foreach (char ch in shown)
		{
			if (ch == '\n') { widest = Mathf.Max(widest, x); x = 0f; ++lines; continue; }
			float w = GlyphWidth(ch, fontSize, spacingX);
			if (maxWidth > 0f && x > 0f && x + w > maxWidth) { widest = Mathf.Max(widest, x); x = 0f; ++lines; }
			x += w;
		}
		widest = Mathf.Max(widest, x);
		return new Vector2(widest, lines * fontSize + (lines - 1) * spacingY);
	}
}
