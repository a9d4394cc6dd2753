// Stand-in for NGUI: UITexture, a widget showing a whole texture.
using UnityEngine;

public class UITexture : UIBasicSprite
{
	public Texture mainTexture;

	public override void MakePixelPerfect()
	{
		base.MakePixelPerfect();
		if (mainTexture == null) return;
		width = mainTexture.width;
		height = mainTexture.height;
	}
}
