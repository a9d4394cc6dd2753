// Stand-in for NGUI: UIProgressBar, a 0..1 value (optionally stepped) that runs onChange and fills its foreground.
using System.Collections.Generic;
using UnityEngine;

public class UIProgressBar : MonoBehaviour
{
	public delegate void OnDragFinished();

	public UIWidget foregroundWidget;
	public UIWidget backgroundWidget;
	public int numberOfSteps;
	public List<EventDelegate> onChange = new List<EventDelegate>();
	public OnDragFinished onDragFinished;

	protected float mValue = 1f;

	public float value
	{
		get
		{
			if (numberOfSteps > 1) return Mathf.Round(mValue * (numberOfSteps - 1)) / (numberOfSteps - 1);
			return mValue;
		}
		set
		{
			float before = this.value;
			mValue = Mathf.Clamp01(value);
			float after = this.value;
			if (before == after) return;
			ForceUpdate();
			EventDelegate.Execute(onChange);
		}
	}

	public float alpha
	{
		get { return foregroundWidget != null ? foregroundWidget.alpha : backgroundWidget != null ? backgroundWidget.alpha : 1f; }
		set
		{
			if (foregroundWidget != null) foregroundWidget.alpha = value;
			if (backgroundWidget != null) backgroundWidget.alpha = value;
		}
	}

	// Shows the value on the foreground: a sprite or texture fills to it.
	public virtual void ForceUpdate()
	{
		UIBasicSprite fill = foregroundWidget as UIBasicSprite;
		if (fill != null) fill.fillAmount = value;
	}

	protected virtual void Start() { ForceUpdate(); }
}
