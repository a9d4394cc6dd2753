/*
 * Scales a button with NGUI tweens when it is pressed. Each enable records the current scale as
 * every tween's start. A press restarts the tweens forward unless enable is false, and a release
 * plays them in reverse.
 */
using UnityEngine;

public class HKButtonTweenScale : MonoBehaviour {
    public TweenScale[] tweens;
    public bool enable = true;
    void OnEnable()
    {
        foreach (var item in tweens)
        {
            item.from = this.transform.localScale;
        }
    }
    void OnPress(bool isPress)
    {
        if (isPress)
        {
            if (!enable)
                return;
            foreach (var item in tweens)
            {
                item.ResetToBeginning();
                item.PlayForward();
            }
        }
        else
        {
            foreach (var item in tweens)
            {
                item.PlayReverse();
            }
        }
    }
}
