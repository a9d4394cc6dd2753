// Stand-in for NGUI: UIPanel, holds widgets under it with an alpha, depth and an optional clip region.
using UnityEngine;

public class UIPanel : UIRect
{
	public delegate void OnGeometryUpdated();
	public delegate void OnClippingMoved(UIPanel panel);

	public int depth;
	public int sortingOrder;
	public UIDrawCall.Clipping clipping = UIDrawCall.Clipping.None;
	// Clip rectangle in the panel's space: x, y centre and z, w size.
	public Vector4 baseClipRegion = new Vector4(0f, 0f, 300f, 200f);
	public Vector2 clipOffset = Vector2.zero;
	public Vector2 clipSoftness = new Vector2(4f, 4f);

	float mAlpha = 1f;

	public override float alpha
	{
		get { return mAlpha; }
		set { mAlpha = Mathf.Clamp01(value); }
	}

	// The clip region after the clip offset; an unclipped panel spans the screen.
	public Vector4 finalClipRegion
	{
		get
		{
			if (clipping == UIDrawCall.Clipping.None) return new Vector4(0f, 0f, Screen.width, Screen.height);
			return new Vector4(baseClipRegion.x + clipOffset.x, baseClipRegion.y + clipOffset.y, baseClipRegion.z, baseClipRegion.w);
		}
	}

	public Vector2 GetViewSize()
	{
		Vector4 r = finalClipRegion;
		return new Vector2(r.z, r.w);
	}

	// Offset that brings the rectangle min..max (panel space) inside the clip region on each axis.
	public Vector3 CalculateConstrainOffset(Vector2 min, Vector2 max)
	{
		Vector4 r = finalClipRegion;
		float x = Constrain(min.x, max.x, r.x - r.z * 0.5f, r.x + r.z * 0.5f);
		float y = Constrain(min.y, max.y, r.y - r.w * 0.5f, r.y + r.w * 0.5f);
		return new Vector3(x, y, 0f);
	}

	static float Constrain(float min, float max, float areaMin, float areaMax)
	{
		if (max - min > areaMax - areaMin)
		{
			// Larger than the area: it may not leave a gap at either edge.
			if (min > areaMin) return areaMin - min;
			if (max < areaMax) return areaMax - max;
			return 0f;
		}
		if (min < areaMin) return areaMin - min;
		if (max > areaMax) return areaMax - max;
		return 0f;
	}

	// Nothing is drawn, so there is no geometry to rebuild.
	public void Refresh() { }
	public void Invalidate(bool includeChildren) { }
}
