// Stand-in for NGUI: UIButtonColor, tints its target widget by state (normal, hover, pressed, disabled).
using UnityEngine;

public class UIButtonColor : MonoBehaviour
{
	public enum State { Normal, Hover, Pressed, Disabled }

	public GameObject tweenTarget;
	public Color hover = new Color(225f / 255f, 200f / 255f, 150f / 255f, 1f);
	public Color pressed = new Color(183f / 255f, 163f / 255f, 123f / 255f, 1f);
	public Color disabledColor = Color.grey;

	protected State mState = State.Normal;
	Color mDefaultColor;
	bool mInitDone;

	public Color defaultColor
	{
		get { Init(); return mDefaultColor; }
		set { Init(); mDefaultColor = value; if (mState == State.Normal) ApplyColor(value); }
	}

	protected void Init()
	{
		if (mInitDone) return;
		mInitDone = true;
		if (tweenTarget == null) tweenTarget = gameObject;
		UIWidget w = tweenTarget.GetComponent<UIWidget>();
		mDefaultColor = w != null ? w.color : Color.white;
	}

	protected virtual void Awake() { Init(); }

	/// <summary>
	/// The instant argument is ignored and the colour is set at once; NGUI's UIButtonColor tweens
	/// it over its duration unless instant is true.
	/// </summary>
	public virtual void SetState(State state, bool instant)
	{
		Init();
		mState = state;
		ApplyColor(state == State.Hover ? hover : state == State.Pressed ? pressed : state == State.Disabled ? disabledColor : mDefaultColor);
	}

	// Re-applies the colour of the current state.
	public void UpdateColor(bool instant) { SetState(mState, instant); }

	void ApplyColor(Color c)
	{
		UIWidget w = tweenTarget != null ? tweenTarget.GetComponent<UIWidget>() : null;
		if (w != null) w.color = c;
	}

	protected virtual void OnPress(bool isPressed)
	{
		if (enabled && mState != State.Disabled) SetState(isPressed ? State.Pressed : State.Normal, false);
	}
}
