// Stand-in for NGUI: UIScrollView, content under a clipped panel; bounds, reset and scroll bars.
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
	public delegate void OnDragNotification();

	public enum Movement { Horizontal, Vertical, Unrestricted }

	public Movement movement = Movement.Horizontal;
	public UIProgressBar horizontalScrollBar;
	public UIProgressBar verticalScrollBar;
	/// <summary>
	/// Never invoked here, since nothing drags this stub; NGUI calls it when a drag ends.
	/// </summary>
	public OnDragNotification onDragFinished;

	UIPanel mPanel;
	Vector3 mStartPosition;
	Vector2 mStartOffset;
	bool mStartKnown;

	public UIPanel panel
	{
		get { if (mPanel == null) mPanel = GetComponent<UIPanel>(); return mPanel; }
	}

	void Awake() { RememberStart(); }

	void RememberStart()
	{
		if (mStartKnown) return;
		mStartKnown = true;
		mStartPosition = transform.localPosition;
		if (panel != null) mStartOffset = panel.clipOffset;
	}

	// Bounds of the widgets under the scroll view, in its own space.
	public Bounds bounds
	{
		get
		{
			bool any = false;
			Vector3 min = Vector3.zero, max = Vector3.zero;
			foreach (UIWidget w in GetComponentsInChildren<UIWidget>())
			{
				if (!w.enabled || !w.gameObject.activeInHierarchy) continue;
				Vector2 po = w.pivotOffset;
				Vector3 p = transform.InverseTransformPoint(w.transform.position);
				Vector3 a = new Vector3(p.x - po.x * w.width, p.y - po.y * w.height, p.z);
				Vector3 b = new Vector3(a.x + w.width, a.y + w.height, p.z);
				if (!any) { min = a; max = b; any = true; }
				else { min = Vector3.Min(min, a); max = Vector3.Max(max, b); }
			}
			return new Bounds((min + max) * 0.5f, max - min);
		}
	}

	public bool shouldMoveVertically
	{
		get
		{
			if (movement == Movement.Unrestricted) return true;
			if (movement != Movement.Vertical || panel == null) return false;
			return bounds.size.y > panel.GetViewSize().y;
		}
	}

	// Scrolls back to where the view started.
	public void ResetPosition()
	{
		// NGUI instead scrolls to the content pivot; this restores the position and clip offset
		// first recorded.
		RememberStart();
		transform.localPosition = mStartPosition;
		if (panel != null) panel.clipOffset = mStartOffset;
		UpdateScrollbars(true);
	}

	// Sets the scroll bars to how far the view has moved through the content.
	public void UpdateScrollbars(bool recalculateBounds)
	{
		// recalculateBounds is ignored, bounds being recomputed on each read, where NGUI caches
		// them.
		if (panel == null) return;
		Bounds b = bounds;
		Vector4 clip = panel.finalClipRegion;
		if (horizontalScrollBar != null)
		{
			float extra = b.size.x - clip.z;
			float moved = (clip.x - clip.z * 0.5f) - b.min.x;
			SetBar(horizontalScrollBar, extra, moved, clip.z, b.size.x);
		}
		if (verticalScrollBar != null)
		{
			float extra = b.size.y - clip.w;
			float moved = b.max.y - (clip.y + clip.w * 0.5f);
			SetBar(verticalScrollBar, extra, moved, clip.w, b.size.y);
		}
	}

	static void SetBar(UIProgressBar bar, float extra, float moved, float view, float content)
	{
		bar.value = extra > 0f ? Mathf.Clamp01(moved / extra) : 0f;
		UIScrollBar sb = bar as UIScrollBar;
		if (sb != null) sb.barSize = content > 0f ? Mathf.Clamp01(view / content) : 1f;
	}
}
