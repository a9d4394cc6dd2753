/*
 * Passes trigger enter and exit from this collider object to the linked trap, with itself as the
 * source; without a target nothing happens.
 */
using UnityEngine;

public class HKSceneTrapBox : MonoBehaviour
{
    public HKSceneTrapBase target;

    private void OnTriggerEnter(Collider _collider)
    {
        if (target != null)
        {
            target.OnHKTriggerEnter(this.gameObject, _collider);
            
        }
    }

    private void OnTriggerExit(Collider _collider)
    {
        if (target != null)
        {
            target.OnHKTriggerExit(this.gameObject, _collider);
        }
    }
}
