// Stand-in for NGUI: UIBasicSprite, what sprites and textures share (type, fill amount).
using UnityEngine;

public abstract class UIBasicSprite : UIWidget
{
	public enum Type { Simple, Sliced, Tiled, Filled, Advanced }

	public Type type = Type.Simple;
	float mFillAmount = 1f;

	public float fillAmount
	{
		get { return mFillAmount; }
		set { mFillAmount = Mathf.Clamp01(value); }
	}
}
