// Stand-in for NGUI: TweenWidth, tweens the width of the widget on its object.
using UnityEngine;

public class TweenWidth : UITweener
{
	public int from = 100;
	public int to = 100;

	public int value
	{
		// Without a UIWidget this reads 0 and ignores writes, where NGUI's TweenWidth throws.
		get { UIWidget w = GetComponent<UIWidget>(); return w != null ? w.width : 0; }
		set { UIWidget w = GetComponent<UIWidget>(); if (w != null) w.width = value; }
	}

	protected override void OnUpdate(float factor, bool isFinished) { value = Mathf.RoundToInt(from * (1f - factor) + to * factor); }

	public static TweenWidth Begin(UIWidget widget, float duration, int width)
	{
		TweenWidth comp = Begin<TweenWidth>(widget.gameObject, duration);
		comp.from = widget.width;
		comp.to = width;
		if (duration <= 0f) { comp.Sample(1f, true); comp.enabled = false; }
		return comp;
	}

	public override void SetStartToCurrentValue() { from = value; }
	public override void SetEndToCurrentValue() { to = value; }
}
