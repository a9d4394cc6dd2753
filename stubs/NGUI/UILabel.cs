// Stand-in for NGUI: UILabel, a widget keeping its text, colour and font settings; size is a plain estimate.
using UnityEngine;

public class UILabel : UIWidget
{
	public enum Effect { None, Shadow, Outline, Outline8 }
	public enum Overflow { ShrinkContent, ClampContent, ResizeFreely, ResizeHeight }

	public Effect effectStyle = Effect.None;
	public Color effectColor = Color.black;
	public FontStyle fontStyle = FontStyle.Normal;
	public NGUIText.Alignment alignment = NGUIText.Alignment.Automatic;
	public int spacingX;
	public int spacingY;

	string mText = "";
	int mFontSize = 16;
	Overflow mOverflow = Overflow.ShrinkContent;

	public string text
	{
		get { return mText; }
		set
		{
			if (mText == value) return;
			mText = value ?? "";
			ProcessText();
		}
	}

	public int fontSize
	{
		get { return mFontSize; }
		set { mFontSize = Mathf.Clamp(value, 0, 256); ProcessText(); }
	}

	public Overflow overflowMethod
	{
		get { return mOverflow; }
		set { mOverflow = value; ProcessText(); }
	}

	// Estimated size of the text as printed within the label.
	public Vector2 printedSize
	{
		get
		{
			float wrap = mOverflow == Overflow.ResizeFreely ? 0f : mWidth;
			return NGUIText.CalculatePrintedSize(mText, mFontSize, spacingX, spacingY, wrap);
		}
	}

	// Resizes the label to its text where its overflow method says so.
	public void ProcessText()
	{
		if (mOverflow != Overflow.ResizeFreely && mOverflow != Overflow.ResizeHeight) return;
		Vector2 size = printedSize;
		if (mOverflow == Overflow.ResizeFreely) mWidth = Mathf.Max(Mathf.CeilToInt(size.x), 2);
		mHeight = Mathf.Max(Mathf.CeilToInt(size.y), 2);
	}

	public override void MakePixelPerfect()
	{
		base.MakePixelPerfect();
		ProcessText();
	}

	// The [url=...] link under a world position, found by walking the estimated glyph layout.
	public string GetUrlAtPosition(Vector3 worldPos)
	{
		if (string.IsNullOrEmpty(mText) || mText.IndexOf("[url=") < 0) return null;
		Vector3 local = transform.InverseTransformPoint(worldPos);
		Vector2 po = pivotOffset;
		float px = local.x + po.x * mWidth;          // from the left edge
		float py = (1f - po.y) * mHeight - local.y;  // down from the top edge
		if (px < 0f || py < 0f) return null;
		float wrap = mOverflow == Overflow.ResizeFreely ? 0f : mWidth;
		float x = 0f;
		int line = 0;
		string url = null;
		for (int i = 0; i < mText.Length; ++i)
		{
			char ch = mText[i];
			if (ch == '[')
			{
				int end = mText.IndexOf(']', i);
				if (end > i)
				{
					string tag = mText.Substring(i + 1, end - i - 1);
					if (tag.StartsWith("url=")) { url = tag.Substring(4); i = end; continue; }
					if (tag == "/url") { url = null; i = end; continue; }
					if (NGUIText.StripSymbols("[" + tag + "]").Length == 0) { i = end; continue; }
				}
			}
			if (ch == '\n') { x = 0f; ++line; continue; }
			float w = NGUIText.GlyphWidth(ch, mFontSize, spacingX);
			if (wrap > 0f && x > 0f && x + w > wrap) { x = 0f; ++line; }
			float top = line * (mFontSize + spacingY);
			if (py >= top && py < top + mFontSize && px >= x && px < x + w) return url;
			x += w;
		}
		return null;
	}
}
