// Stand-in for NGUI: UIButtonScale, scales its target while pressed.
using UnityEngine;

public class UIButtonScale : MonoBehaviour
{
	public Transform tweenTarget;
	public Vector3 pressed = new Vector3(1.05f, 1.05f, 1.05f);
	Vector3 mScale;
	bool mStarted;

	void Start()
	{
		if (tweenTarget == null) tweenTarget = transform;
		mScale = tweenTarget.localScale;
		mStarted = true;
	}

	void OnPress(bool isPressed)
	{
		if (!enabled || !mStarted) return;
		// Set instantly; NGUI's UIButtonScale tweens it over time.
		tweenTarget.localScale = isPressed ? Vector3.Scale(mScale, pressed) : mScale;
	}

	void OnDisable()
	{
		if (mStarted && tweenTarget != null) tweenTarget.localScale = mScale;
	}
}
