// Stand-in for NGUI: TweenVolume, tweens a volume; the game drives no AudioSource, so the value is kept here.
using UnityEngine;

public class TweenVolume : UITweener
{
	public float from = 1f;
	public float to = 1f;
	public float value = 1f;

	protected override void OnUpdate(float factor, bool isFinished) { value = Mathf.Lerp(from, to, factor); }
}
