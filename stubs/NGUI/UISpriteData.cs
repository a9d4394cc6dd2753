// Stand-in for NGUI: UISpriteData, one sprite's entry in an atlas.
public class UISpriteData
{
	public string name = "Sprite";
	public int x, y, width, height;
}
