// Stand-in for NGUI: UIAnchor, keeps its object at one side of a container widget.
using UnityEngine;

public class UIAnchor : MonoBehaviour
{
	public enum Side { BottomLeft, Left, TopLeft, Top, TopRight, Right, BottomRight, Bottom, Center }

	public GameObject container;
	public Side side = Side.Center;

	void Update()
	{
		UIWidget w = container != null ? container.GetComponent<UIWidget>() : null;
		// Without a container widget nothing moves; NGUI's UIAnchor then anchors to the camera's
		// screen.
		if (w == null) return;
		Vector2 po = w.pivotOffset;
		float left = -po.x * w.width, bottom = -po.y * w.height;
		float x = side == Side.BottomLeft || side == Side.Left || side == Side.TopLeft ? left
			: side == Side.BottomRight || side == Side.Right || side == Side.TopRight ? left + w.width : left + w.width * 0.5f;
		float y = side == Side.BottomLeft || side == Side.Bottom || side == Side.BottomRight ? bottom
			: side == Side.TopLeft || side == Side.Top || side == Side.TopRight ? bottom + w.height : bottom + w.height * 0.5f;
		transform.position = container.transform.TransformPoint(new Vector3(x, y, 0f));
	}
}
