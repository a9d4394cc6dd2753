/*
 * Slides the object between its Awake-time position and offset. show(true) tweens from the stored
 * position to offset through iTween, which calls updateValue on each update; hide tweens back only
 * after an animated show and only if the object has moved, returning whether a tween started.
 * Disabling snaps to offset and removes any running iTween.
 */
using UnityEngine;
using XLua;

public class HKUIShowAnimation : MonoBehaviour {
	private Vector3 oldPostion;

	public Vector3 offset     = Vector3.zero;
	public float   AnimationTime = 1f;
	public float delayTime = 0.5f;

	private bool isHide = true;

	void Awake() {
		oldPostion = gameObject.transform.localPosition;
	}

	public void updateValue(Vector3 _value) {
		gameObject.transform.localPosition = _value;
	}

	public void OnDisable() {
		gameObject.transform.localPosition = offset;

		var iTween = GetComponent<iTween>();
		if (iTween != null) {
			GameObject.Destroy(iTween);
		}
	}

	public void show(bool isAnimation = false) {
		if (isAnimation) {
			isHide                             = false;
			gameObject.transform.localPosition = oldPostion;
			iTween.ValueTo(gameObject, iTween.Hash("from", (oldPostion), "time", AnimationTime, "delay", delayTime, "to", (offset), "onupdate", "updateValue", "easetype", "easeinoutback"));
		}
		else {
			gameObject.transform.localPosition = offset;
		}
	}

	public bool hide() {
		// After show(false) isHide stays true, so hide returns false and does not move the object.
		if (isHide) {
			return false;
		}

		isHide = true;

		if (gameObject.transform.localPosition != oldPostion) {
			iTween.ValueTo(gameObject, iTween.Hash("from", (gameObject.transform.localPosition), "time", AnimationTime, "delay", 0.1f, "to", (oldPostion), "onupdate", "updateValue", "easetype", "easeinoutback"));
			return true;
		}

		return false;
	}

	public void reset() {
		gameObject.transform.localPosition = offset;
	}

	public void ResetOldPosition(Vector3 pos) {
		oldPostion = pos;
	}
}
