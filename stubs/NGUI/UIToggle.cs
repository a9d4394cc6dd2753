// Stand-in for NGUI: UIToggle, an on/off value; toggles sharing a non-zero group are exclusive.
using System.Collections.Generic;
using UnityEngine;

public class UIToggle : MonoBehaviour
{
	static readonly List<UIToggle> list = new List<UIToggle>();

	// The toggle whose onChange list is running.
	public static UIToggle current;

	public int group;
	public bool startsActive;
	public bool optionCanBeNone;
	public List<EventDelegate> onChange = new List<EventDelegate>();

	bool mIsActive;
	bool mStarted;

	public bool value
	{
		get { return mStarted ? mIsActive : startsActive; }
		set
		{
			if (!mStarted) { startsActive = value; return; }
			// Unlike NGUI, setting false here turns off a grouped toggle even without
			// optionCanBeNone; only OnClick guards that.
			Set(value);
		}
	}

	void OnEnable() { list.Add(this); }
	void OnDisable() { list.Remove(this); }

	void Start()
	{
		mStarted = true;
		if (startsActive) Set(true);
	}

	void OnClick()
	{
		if (!enabled) return;
		if (group != 0 && mIsActive && !optionCanBeNone) return;
		value = !value;
	}

	void Set(bool state)
	{
		if (mIsActive == state) return;
		if (group != 0 && state)
		{
			foreach (UIToggle other in list.ToArray())
				if (other != this && other.group == group && other.mStarted) other.Set(false);
		}
		mIsActive = state;
		UIToggle previous = current;
		current = this;
		try { EventDelegate.Execute(onChange); }
		finally { current = previous; }
	}
}
