// Stand-in for NGUI: SpringPosition, eases its object toward a target position each frame, then calls onFinished.
using UnityEngine;

public class SpringPosition : MonoBehaviour
{
	public delegate void OnFinished();

	public Vector3 target = Vector3.zero;
	public float strength = 10f;
	public bool worldSpace;
	public OnFinished onFinished;

	void Update()
	{
		Vector3 pos = worldSpace ? transform.position : transform.localPosition;
		pos = Vector3.Lerp(pos, target, 1f - Mathf.Exp(-strength * Time.deltaTime));
		// Snaps within 0.1 units of target; NGUI's SpringPosition derives its threshold from the
		// starting distance.
		bool arrived = (pos - target).sqrMagnitude < 0.01f;
		if (arrived) pos = target;
		if (worldSpace) transform.position = pos; else transform.localPosition = pos;
		if (!arrived) return;
		enabled = false;
		if (onFinished != null) onFinished();
	}

	public static SpringPosition Begin(GameObject go, Vector3 pos, float strength)
	{
		SpringPosition sp = go.GetComponent<SpringPosition>();
		if (sp == null) sp = go.AddComponent<SpringPosition>();
		sp.target = pos;
		sp.strength = strength;
		sp.onFinished = null;
		sp.enabled = true;
		return sp;
	}
}
