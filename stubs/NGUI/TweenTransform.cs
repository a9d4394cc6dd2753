// Stand-in for NGUI: TweenTransform, moves its object from one transform's place to another's.
using UnityEngine;

public class TweenTransform : UITweener
{
	public Transform from;
	public Transform to;

	Vector3 mPos;
	Quaternion mRot;
	Vector3 mScale;
	bool mStartKnown;

	/// <summary>
	/// Never reparents under to when finished, unlike NGUI's parentWhenFinished.
	/// </summary>
	protected override void OnUpdate(float factor, bool isFinished)
	{
		if (to == null) return;
		if (!mStartKnown)
		{
			mStartKnown = true;
			mPos = transform.position;
			mRot = transform.rotation;
			mScale = transform.localScale;
		}
		Vector3 pos = from != null ? from.position : mPos;
		Quaternion rot = from != null ? from.rotation : mRot;
		Vector3 scale = from != null ? from.localScale : mScale;
		transform.position = pos * (1f - factor) + to.position * factor;
		transform.rotation = Quaternion.Slerp(rot, to.rotation, factor);
		transform.localScale = scale * (1f - factor) + to.localScale * factor;
	}
}
