/*
 * Pops a UILabel into view by growing its height and width from 20 below their starting sizes over
 * 0.15 s, then drifts the object up one unit over a second and destroys it when that move
 * completes.
 */
using UnityEngine;
using XLua;

[Hotfix]
public class BuffImageAnimation : MonoBehaviour
{
    UILabel image;
	void Start ()
    {
        image = gameObject.GetComponent<UILabel>();
        iTween.ValueTo(gameObject,
    iTween.Hash("from", image.height - 20, "to", image.height, "time", .15f, "easeType", iTween.EaseType.easeInCirc, "onupdate", "preludeHeightValue"));
        iTween.ValueTo(gameObject,
    iTween.Hash("from", image.width - 20, "to", image.width, "time", .15f, "easeType", iTween.EaseType.easeInCirc, "onupdate", "preludeWidthValue"));
        // The 0.15 s delay starts the rise only after the size tweens have finished.
        iTween.MoveBy(gameObject,
            iTween.Hash("y", 1, "time", 1f, "delay", .15f, "easeType", iTween.EaseType.easeInCirc, "oncomplete", "complete", "oncompletetarget", gameObject));
    }
 void preludeHeightValue(float value)
 {
        image.height = (int)value;
    }

    void preludeWidthValue(float value)
    {
        image.width = (int)value;
    }

    void complete ()
    {
        Destroy(gameObject);
    }
}
