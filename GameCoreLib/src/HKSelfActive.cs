/*
 * Hides its GameObject once selfTime seconds have passed since Start, scheduled through vp_Timer
 * with a handle kept per instance.
 */
using UnityEngine;

public class HKSelfActive : MonoBehaviour
{
    public float selfTime = 2f;

    private vp_Timer.Handle selfVPTimer;

    void Start()
    {
        this.selfVPTimer = new vp_Timer.Handle();
        vp_Timer.In(this.selfTime, delegate () {
            if (null != this.gameObject)
            {
                this.gameObject.SetActive(false);
            }
        }, this.selfVPTimer);
    }
}
