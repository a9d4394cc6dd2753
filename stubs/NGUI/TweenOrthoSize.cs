// Stand-in for NGUI: TweenOrthoSize, tweens the orthographic size of the camera on its object.
using UnityEngine;

public class TweenOrthoSize : UITweener
{
	public float from = 1f;
	public float to = 1f;

	protected override void OnUpdate(float factor, bool isFinished)
	{
		Camera cam = GetComponent<Camera>();
		if (cam != null) cam.orthographicSize = Mathf.Lerp(from, to, factor);
	}
}
