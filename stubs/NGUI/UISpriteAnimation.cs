// Stand-in for NGUI: UISpriteAnimation, steps the sprite on its object through the atlas sprites named namePrefix*.
using System.Collections.Generic;
using UnityEngine;

public class UISpriteAnimation : MonoBehaviour
{
	public int framesPerSecond = 30;
	public bool loop = true;

	string mPrefix = "";
	readonly List<string> mNames = new List<string>();
	int mIndex;
	float mDelta;

	public string namePrefix
	{
		get { return mPrefix; }
		set { if (mPrefix != value) { mPrefix = value ?? ""; RebuildSpriteList(); } }
	}

	void Start() { RebuildSpriteList(); }

	void RebuildSpriteList()
	{
		mNames.Clear();
		mIndex = 0;
		UISprite sprite = GetComponent<UISprite>();
		if (sprite == null || sprite.atlas == null) return;
		foreach (UISpriteData sd in sprite.atlas.spriteList)
			if (string.IsNullOrEmpty(mPrefix) || sd.name.StartsWith(mPrefix)) mNames.Add(sd.name);
		// Ordinal sort here, where NGUI sorts with the default culture-aware comparer, so the name
		// order can differ.
		mNames.Sort(string.CompareOrdinal);
	}

	void Update()
	{
		if (mNames.Count < 2 || framesPerSecond <= 0) return;
		mDelta += Time.deltaTime;
		float rate = 1f / framesPerSecond;
		while (mDelta >= rate)
		{
			mDelta -= rate;
			if (++mIndex >= mNames.Count)
			{
				mIndex = loop ? 0 : mNames.Count - 1;
				if (!loop) enabled = false;
			}
			UISprite sprite = GetComponent<UISprite>();
			if (sprite != null) sprite.spriteName = mNames[mIndex];
		}
	}
}
