// Stand-in for NGUI: SpringPanel, eases a clipped panel toward a target position, keeping its clip offset in step.
using UnityEngine;

public class SpringPanel : MonoBehaviour
{
	public delegate void OnFinished();

	public Vector3 target = Vector3.zero;
	public float strength = 10f;
	public OnFinished onFinished;

	void Update()
	{
		UIPanel panel = GetComponent<UIPanel>();
		Vector3 before = transform.localPosition;
		Vector3 after = Vector3.Lerp(before, target, 1f - Mathf.Exp(-strength * Time.deltaTime));
		bool arrived = (after - target).sqrMagnitude < 0.01f;
		if (arrived) after = target;
		transform.localPosition = after;
		if (panel != null)
		{
			Vector3 moved = after - before;
			panel.clipOffset = new Vector2(panel.clipOffset.x - moved.x, panel.clipOffset.y - moved.y);
		}
		if (!arrived) return;
		enabled = false;
		if (onFinished != null) onFinished();
	}
}
