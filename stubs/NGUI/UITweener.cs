// Stand-in for NGUI: UITweener, moves a value from 0 to 1 over duration in Update and runs onFinished.
using System.Collections.Generic;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public enum Method { Linear, EaseIn, EaseOut, EaseInOut, BounceIn, BounceOut }
	public enum Style { Once, Loop, PingPong }

	// The tween whose onFinished list is running.
	public static UITweener current;

	public Method method = Method.Linear;
	public Style style = Style.Once;
	public float delay;
	public float duration = 1f;
	public int tweenGroup;
	public List<EventDelegate> onFinished = new List<EventDelegate>();

	bool mStarted;
	float mStartTime;
	float mDuration;
	float mAmountPerDelta = 1000f;
	float mFactor;

	public float amountPerDelta
	{
		get
		{
			if (mDuration != duration)
			{
				mDuration = duration;
				mAmountPerDelta = Mathf.Abs(duration > 0f ? 1f / duration : 1000f) * Mathf.Sign(mAmountPerDelta);
			}
			return mAmountPerDelta;
		}
	}

	protected virtual void Update()
	{
		// Always scaled game time here; NGUI tweens ignore Time.timeScale by default through
		// ignoreTimeScale, which this stub lacks.
		float time = Time.time;
		if (!mStarted)
		{
			mStarted = true;
			mStartTime = time + delay;
		}
		if (time < mStartTime) return;

		mFactor += amountPerDelta * Time.deltaTime;
		if (style == Style.Loop)
		{
			if (mFactor > 1f) mFactor -= Mathf.Floor(mFactor);
		}
		else if (style == Style.PingPong)
		{
			if (mFactor > 1f)
			{
				mFactor = 1f - (mFactor - Mathf.Floor(mFactor));
				mAmountPerDelta = -mAmountPerDelta;
			}
			else if (mFactor < 0f)
			{
				mFactor = -mFactor;
				mFactor -= Mathf.Floor(mFactor);
				mAmountPerDelta = -mAmountPerDelta;
			}
		}

		if (style == Style.Once && (duration == 0f || mFactor > 1f || mFactor < 0f))
		{
			mFactor = Mathf.Clamp01(mFactor);
			Sample(mFactor, true);
			enabled = false;
			UITweener previous = current;
			current = this;
			try { EventDelegate.Execute(onFinished); }
			finally { current = previous; }
		}
		else Sample(mFactor, false);
	}

	public void SetOnFinished(EventDelegate.Callback del) { EventDelegate.Set(onFinished, del); }
	public void AddOnFinished(EventDelegate.Callback del) { EventDelegate.Add(onFinished, del); }

	// Applies the tween at factor (0..1) shaped by the method.
	public void Sample(float factor, bool isFinished)
	{
		float val = Mathf.Clamp01(factor);
		const float pi = Mathf.PI;
		switch (method)
		{
			case Method.EaseIn: val = 1f - Mathf.Sin(0.5f * pi * (1f - val)); break;
			case Method.EaseOut: val = Mathf.Sin(0.5f * pi * val); break;
			// Smoothstep here, where NGUI's EaseInOut is val minus sin(2π·val)/2π; both pass
			// through 0, 0.5 and 1.
			case Method.EaseInOut: val = val * val * (3f - 2f * val); break;
			case Method.BounceIn: val = Bounce(val); break;
			case Method.BounceOut: val = 1f - Bounce(1f - val); break;
		}
		// NGUI would then reshape val by the tween's animationCurve; this stub has no curve, so
		// the method alone shapes it.
		OnUpdate(val, isFinished);
	}

	// A ball dropped onto 1, bouncing lower each time.
	static float Bounce(float t)
	{
		if (t < 1f / 2.75f) return 7.5625f * t * t;
		if (t < 2f / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + 0.75f; }
		if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return 7.5625f * t * t + 0.9375f; }
		t -= 2.625f / 2.75f;
		return 7.5625f * t * t + 0.984375f;
	}

	public void PlayForward() { Play(true); }
	public void PlayReverse() { Play(false); }

	public void Play(bool forward)
	{
		mAmountPerDelta = Mathf.Abs(amountPerDelta);
		if (!forward) mAmountPerDelta = -mAmountPerDelta;
		enabled = true;
	}

	// Back to the start of the current direction, applied at once; the delay counts again.
	public void ResetToBeginning()
	{
		mStarted = false;
		mFactor = amountPerDelta < 0f ? 1f : 0f;
		Sample(mFactor, false);
	}

	protected abstract void OnUpdate(float factor, bool isFinished);

	public virtual void SetStartToCurrentValue() { }
	public virtual void SetEndToCurrentValue() { }

	// Finds or adds a T on go and starts it from its current state over duration.
	public static T Begin<T>(GameObject go, float duration) where T : UITweener
	{
		T comp = go.GetComponent<T>();
		if (comp != null && comp.tweenGroup != 0)
		{
			comp = null;
			foreach (T t in go.GetComponents<T>())
				if (t.tweenGroup == 0) { comp = t; break; }
		}
		if (comp == null) comp = go.AddComponent<T>();
		comp.mStarted = false;
		comp.duration = duration;
		comp.mFactor = 0f;
		comp.mAmountPerDelta = Mathf.Abs(comp.amountPerDelta);
		comp.style = Style.Once;
		comp.enabled = true;
		return comp;
	}
}
