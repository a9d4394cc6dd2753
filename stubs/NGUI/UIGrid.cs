// Stand-in for NGUI: UIGrid, lays its children out in cells of cellWidth x cellHeight, maxPerLine to a row.
using System.Collections.Generic;
using UnityEngine;

public class UIGrid : MonoBehaviour
{
	public delegate void OnReposition();

	public enum Arrangement { Horizontal, Vertical }

	public Arrangement arrangement = Arrangement.Horizontal;
	public float cellWidth = 200f;
	public float cellHeight = 200f;
	public int maxPerLine;
	public bool hideInactive = true;
	public bool repositionNow;
	public OnReposition onReposition;

	protected virtual void Start() { Reposition(); }

	protected virtual void Update()
	{
		if (!repositionNow) return;
		repositionNow = false;
		Reposition();
	}

	// The children laid out: active ones only while hideInactive is set.
	public List<Transform> GetChildList()
	{
		return GetChildList(0);
	}

	// With includeHidden not zero, hidden children are listed too.
	public List<Transform> GetChildList(int includeHidden)
	{
		List<Transform> list = new List<Transform>();
		Transform t = transform;
		for (int i = 0; i < t.childCount; ++i)
		{
			Transform child = t.GetChild(i);
			if (includeHidden == 0 && hideInactive && !child.gameObject.activeSelf) continue;
			list.Add(child);
		}
		return list;
	}

	public Transform GetChild(int index) { return GetChild(index, 0); }

	public Transform GetChild(int index, int includeHidden)
	{
		List<Transform> list = GetChildList(includeHidden);
		return index >= 0 && index < list.Count ? list[index] : null;
	}

	public void AddChild(Transform trans)
	{
		if (trans == null) return;
		trans.parent = transform;
		Reposition();
	}

	public virtual void Reposition()
	{
		List<Transform> list = GetChildList();
		for (int i = 0; i < list.Count; ++i)
		{
			int along = maxPerLine > 0 ? i % maxPerLine : i;
			int across = maxPerLine > 0 ? i / maxPerLine : 0;
			float x = arrangement == Arrangement.Horizontal ? along * cellWidth : across * cellWidth;
			float y = arrangement == Arrangement.Horizontal ? -across * cellHeight : -along * cellHeight;
			Transform t = list[i];
			t.localPosition = new Vector3(x, y, t.localPosition.z);
		}
		if (onReposition != null) onReposition();
	}
}
