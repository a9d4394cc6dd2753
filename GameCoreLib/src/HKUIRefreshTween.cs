/*
 * Whenever this object is enabled, rewinds each UITweener on it and plays it forward again.
 */
using UnityEngine;

public class HKUIRefreshTween:MonoBehaviour
{
    void OnEnable()
    {
        UITweener[] array=this.gameObject.GetComponents<UITweener>();

       foreach(UITweener utween in array)
        {
            utween.ResetToBeginning();
            utween.PlayForward();
        }
    }
}
