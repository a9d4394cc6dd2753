// Stand-in for NGUI: UISprite, a widget showing a named sprite of an atlas.
using UnityEngine;

public class UISprite : UIBasicSprite
{
	public UIAtlas atlas;
	public string spriteName;

	public override void MakePixelPerfect()
	{
		base.MakePixelPerfect();
		UISpriteData sp = atlas != null ? atlas.GetSprite(spriteName) : null;
		if (sp == null || type == Type.Sliced || type == Type.Tiled) return;
		width = sp.width;
		height = sp.height;
	}
}
