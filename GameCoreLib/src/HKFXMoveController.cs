/*
 * Forwards each trigger entry on this object's collider to the assigned delegate, passing the
 * other collider's GameObject.
 */
using UnityEngine;

/// <summary>
/// 移动特效的控制：特效碰到物体时触发 MoveTriggerEvent
/// </summary>
public class HKFXMoveController : MonoBehaviour
{
    /// <summary>
    /// 触发事件，参数是碰到的物体（与 DelegateBridge.__Gen_Delegate_Imp16 同型）
    /// </summary>
    public delegate void MoveTriggerEvent(GameObject _target);

    public MoveTriggerEvent moveTriggerEvent;

    private void OnTriggerEnter(Collider _other)
    {
        // Does nothing while no handler is assigned.
        if (moveTriggerEvent != null && _other != null)
        {
            moveTriggerEvent(_other.gameObject);
        }
    }
}
