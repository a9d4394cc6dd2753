// Stand-in for NGUI: UICenterOnChild, moves the scroll view's panel so a child sits at the centre of the view.
using UnityEngine;

public class UICenterOnChild : MonoBehaviour
{
	public delegate void OnCenterCallback(GameObject centeredObject);

	public OnCenterCallback onCenter;

	UIPanel FindPanel()
	{
		UIScrollView sv = NGUITools.FindInParents<UIScrollView>(gameObject);
		return sv != null ? sv.panel : NGUITools.FindInParents<UIPanel>(gameObject);
	}

	void OnEnable() { Recenter(); }

	// Centres on the active child nearest to the centre of the view.
	public void Recenter()
	{
		UIPanel panel = FindPanel();
		if (panel == null) return;
		Vector4 clip = panel.finalClipRegion;
		Transform closest = null;
		float best = float.MaxValue;
		for (int i = 0; i < transform.childCount; ++i)
		{
			Transform t = transform.GetChild(i);
			if (!t.gameObject.activeInHierarchy) continue;
			Vector3 p = panel.transform.InverseTransformPoint(t.position);
			float d = (new Vector2(p.x - clip.x, p.y - clip.y)).sqrMagnitude;
			if (d < best) { best = d; closest = t; }
		}
		if (closest != null) CenterOn(closest);
	}

	public void CenterOn(Transform target)
	{
		UIPanel panel = FindPanel();
		if (panel == null || target == null) return;
		Vector4 clip = panel.finalClipRegion;
		Vector3 p = panel.transform.InverseTransformPoint(target.position);
		Vector3 offset = new Vector3(p.x - clip.x, p.y - clip.y, 0f);
		UIScrollView sv = panel.GetComponent<UIScrollView>();
		if (sv != null && sv.movement == UIScrollView.Movement.Horizontal) offset.y = 0f;
		if (sv != null && sv.movement == UIScrollView.Movement.Vertical) offset.x = 0f;
		// The panel jumps here; NGUI's UICenterOnChild springs it there through SpringPanel over
		// several frames.
		panel.transform.localPosition -= offset;
		panel.clipOffset = new Vector2(panel.clipOffset.x + offset.x, panel.clipOffset.y + offset.y);
		if (onCenter != null) onCenter(target.gameObject);
	}
}
