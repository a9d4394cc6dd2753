// Stand-in for NGUI: TweenHeight, tweens the height of the widget on its object.
using UnityEngine;

public class TweenHeight : UITweener
{
	public int from = 100;
	public int to = 100;

	public int value
	{
		get { UIWidget w = GetComponent<UIWidget>(); return w != null ? w.height : 0; }
		set { UIWidget w = GetComponent<UIWidget>(); if (w != null) w.height = value; }
	}

	protected override void OnUpdate(float factor, bool isFinished) { value = Mathf.RoundToInt(from * (1f - factor) + to * factor); }
}
