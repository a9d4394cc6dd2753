// Stand-in for NGUI: UITable, lays its children out by their widget sizes plus padding, columns to a row.
using System.Collections.Generic;
using UnityEngine;

public class UITable : MonoBehaviour
{
	public delegate void OnReposition();

	public int columns;
	public Vector2 padding = Vector2.zero;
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

	public List<Transform> GetChildList()
	{
		List<Transform> list = new List<Transform>();
		for (int i = 0; i < transform.childCount; ++i)
		{
			Transform child = transform.GetChild(i);
			if (!hideInactive || child.gameObject.activeSelf) list.Add(child);
		}
		return list;
	}

	// Size of a child: the widget on it, or the largest widget among its children.
	static Vector2 SizeOf(Transform t)
	{
		UIWidget w = t.GetComponent<UIWidget>();
		if (w != null) return w.localSize;
		Vector2 size = Vector2.zero;
		foreach (UIWidget c in t.GetComponentsInChildren<UIWidget>())
			size = new Vector2(Mathf.Max(size.x, c.width), Mathf.Max(size.y, c.height));
		return size;
	}

	// Each row is as tall as its tallest cell and each column as wide as its widest.
	public virtual void Reposition()
	{
		List<Transform> list = GetChildList();
		int cols = columns > 0 ? columns : Mathf.Max(list.Count, 1);
		int rows = (list.Count + cols - 1) / cols;
		float[] colWidth = new float[cols];
		float[] rowHeight = new float[Mathf.Max(rows, 1)];
		for (int i = 0; i < list.Count; ++i)
		{
			Vector2 s = SizeOf(list[i]);
			colWidth[i % cols] = Mathf.Max(colWidth[i % cols], s.x);
			rowHeight[i / cols] = Mathf.Max(rowHeight[i / cols], s.y);
		}
		float y = 0f;
		for (int r = 0; r < rows; ++r)
		{
			float x = 0f;
			for (int c = 0; c < cols && r * cols + c < list.Count; ++c)
			{
				Transform t = list[r * cols + c];
				t.localPosition = new Vector3(x + padding.x, y - padding.y, t.localPosition.z);
				x += colWidth[c] + padding.x * 2f;
			}
			y -= rowHeight[r] + padding.y * 2f;
		}
		if (onReposition != null) onReposition();
	}
}
