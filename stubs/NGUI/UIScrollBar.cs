// Stand-in for NGUI: UIScrollBar, a slider with a bar size (the visible share of the content).
using UnityEngine;

public class UIScrollBar : UISlider
{
	float mSize = 1f;

	public float barSize
	{
		get { return mSize; }
		set { mSize = Mathf.Clamp01(value); }
	}

	public override void ForceUpdate() { }
}
