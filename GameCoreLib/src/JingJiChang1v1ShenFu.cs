using UnityEngine;

#if UNITY_EDITOR
#endif

public class JingJiChang1v1ShenFu : MonoBehaviour
{
    private bool isEnter;

    private void OnEnable()
    {
        isEnter = false;
    }

    private void OnTriggerEnter(Collider other)
    {
        if (isEnter)
            return;

        if (other.gameObject.GetComponent<HKSpriteL>() == null)
            return;

        if (other.gameObject == HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.gameObject)
        {
            isEnter = true;
            HKRequestManager.getInstance().checkGetShenFu();
        }
    }
}
