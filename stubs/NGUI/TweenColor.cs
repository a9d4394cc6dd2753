// Stand-in for NGUI: TweenColor, tweens the colour of the widget on its object.
using UnityEngine;

public class TweenColor : UITweener
{
	public Color from = Color.white;
	public Color to = Color.white;

	public Color value
	{
		get { UIWidget w = GetComponent<UIWidget>(); return w != null ? w.color : Color.white; }
		set { UIWidget w = GetComponent<UIWidget>(); if (w != null) w.color = value; }
	}

	protected override void OnUpdate(float factor, bool isFinished) { value = Color.Lerp(from, to, factor); }

	public override void SetStartToCurrentValue() { from = value; }
	public override void SetEndToCurrentValue() { to = value; }
}
