/*
 * Each time it is enabled, gives every SkinnedMeshRenderer on this object and its active children
 * the set sorting order and material render queue, 3100 and 0 by default.
 */
using UnityEngine;

public class HKSetRenderQueue : MonoBehaviour

{
    public int  renderQueue       = 3100;
    public int  sortOrder                       = 0;

    void OnEnable ()
    {
        SetRenderQueue(this.transform);
    }

    void SetRenderQueue (Transform _transform)
    {
        foreach (SkinnedMeshRenderer _rl in _transform.GetComponentsInChildren<SkinnedMeshRenderer>())
        {
            if (null != _rl)
            {
                _rl.sortingOrder = sortOrder;
                _rl.material.renderQueue = renderQueue;
            }
        }
    }
}
