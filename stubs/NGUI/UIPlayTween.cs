// Stand-in for NGUI: UIPlayTween, plays the tweens of one group on a target object.
using UnityEngine;

public class UIPlayTween : MonoBehaviour
{
	public GameObject tweenTarget;
	public int tweenGroup;
	public bool includeChildren;

	public void Play(bool forward)
	{
		GameObject go = tweenTarget != null ? tweenTarget : gameObject;
		if (!go.activeSelf) go.SetActive(true);
		UITweener[] tweens = includeChildren ? go.GetComponentsInChildren<UITweener>() : go.GetComponents<UITweener>();
		foreach (UITweener tw in tweens)
			if (tw.tweenGroup == tweenGroup) tw.Play(forward);
	}
}
