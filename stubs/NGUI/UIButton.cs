// Stand-in for NGUI: UIButton, runs its onClick list when a click reaches it and swaps its state sprite.
using System.Collections.Generic;
using UnityEngine;

public class UIButton : UIButtonColor
{
	// The button whose onClick list is running.
	public static UIButton current;

	public List<EventDelegate> onClick = new List<EventDelegate>();
	public string hoverSprite;
	public string pressedSprite;
	public string disabledSprite;
	string mNormalSprite;
	bool mNormalKnown;

	public string normalSprite
	{
		get
		{
			if (!mNormalKnown)
			{
				Init();
				UISprite sp = tweenTarget != null ? tweenTarget.GetComponent<UISprite>() : null;
				if (sp != null) mNormalSprite = sp.spriteName;
				mNormalKnown = true;
			}
			return mNormalSprite;
		}
		set
		{
			mNormalSprite = value;
			mNormalKnown = true;
			if (mState == State.Normal) SetSprite(value);
		}
	}

	public override void SetState(State state, bool instant)
	{
		string normal = normalSprite;
		base.SetState(state, instant);
		string name = state == State.Hover ? hoverSprite : state == State.Pressed ? pressedSprite : state == State.Disabled ? disabledSprite : normal;
		SetSprite(string.IsNullOrEmpty(name) ? normal : name);
	}

	void SetSprite(string name)
	{
		UISprite sp = tweenTarget != null ? tweenTarget.GetComponent<UISprite>() : null;
		if (sp != null && !string.IsNullOrEmpty(name)) sp.spriteName = name;
	}

	protected virtual void OnClick()
	{
		if (current != null || !enabled || mState == State.Disabled) return;
		current = this;
		try { EventDelegate.Execute(onClick); }
		finally { current = null; }
	}
}
