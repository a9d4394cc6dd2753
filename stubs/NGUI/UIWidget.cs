// Stand-in for NGUI: UIWidget, a rectangle with colour, alpha, depth and size (nothing is drawn).
using System.Collections.Generic;
using UnityEngine;

public class UIWidget : UIRect
{
	public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }
	public enum AspectRatioSource { Free, BasedOnWidth, BasedOnHeight }

	public delegate void OnDimensionsChanged();
	public delegate void OnPostFillCallback(UIWidget widget, int bufferOffset, List<Vector3> verts, List<Vector2> uvs, List<Color> cols);
	public delegate bool HitCheck(Vector3 worldPos);

	public Color color = Color.white;
	public Pivot pivot = Pivot.Center;
	public AspectRatioSource keepAspectRatio = AspectRatioSource.Free;
	public float aspectRatio = 1f;
	public int depth;
	// Keeps a BoxCollider2D on this object fitted to the widget when its size changes.
	public bool autoResizeBoxCollider;
	// Set by a panel's draw call when one renders the widget; nothing renders here, so it stays null.
	public UIDrawCall drawCall;

	protected int mWidth = 100;
	protected int mHeight = 100;

	public override float alpha
	{
		get { return color.a; }
		set { Color c = color; c.a = value; color = c; }
	}

	public Pivot rawPivot { get { return pivot; } set { pivot = value; } }

	public virtual int width
	{
		get { return mWidth; }
		set
		{
			mWidth = Mathf.Max(value, 2);
			if (keepAspectRatio == AspectRatioSource.BasedOnWidth) mHeight = Mathf.Max(Mathf.RoundToInt(mWidth / aspectRatio), 2);
			if (autoResizeBoxCollider) ResizeCollider();
		}
	}

	public virtual int height
	{
		get { return mHeight; }
		set
		{
			mHeight = Mathf.Max(value, 2);
			if (keepAspectRatio == AspectRatioSource.BasedOnHeight) mWidth = Mathf.Max(Mathf.RoundToInt(mHeight * aspectRatio), 2);
			if (autoResizeBoxCollider) ResizeCollider();
		}
	}

	public Vector2 localSize { get { return new Vector2(mWidth, mHeight); } }

	// Offset of the pivot inside the rectangle: (0,0) is bottom-left, (1,1) top-right.
	public Vector2 pivotOffset
	{
		get
		{
			int p = (int)pivot;
			return new Vector2((p % 3) * 0.5f, 1f - (p / 3) * 0.5f);
		}
	}

	// Shows or hides the widget's object (the game's NGUI calls this on sprites).
	public void SetActive(bool state) { gameObject.SetActive(state); }

	// Nothing is drawn, so there is no geometry to rebuild.
	public virtual void Invalidate(bool includeChildren) { }

	public virtual void MakePixelPerfect()
	{
		Vector3 p = transform.localPosition;
		transform.localPosition = new Vector3(Mathf.Round(p.x), Mathf.Round(p.y), Mathf.Round(p.z));
	}

	// Fits a BoxCollider2D on this object to the widget's rectangle.
	public void ResizeCollider()
	{
		BoxCollider2D box = GetComponent<BoxCollider2D>();
		if (box == null) return;
		Vector2 po = pivotOffset;
		box.size = new Vector2(mWidth, mHeight);
		box.offset = new Vector2((0.5f - po.x) * mWidth, (0.5f - po.y) * mHeight);
	}
}
