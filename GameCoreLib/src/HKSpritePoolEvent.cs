/*
 * A component whose private helper returns this GameObject when an event's first argument is a
 * Transform on it, and null otherwise. Start does nothing.
 */
using jaldatec.events;
using UnityEngine;

public class HKSpritePoolEvent : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
    }

    private GameObject GetGameObjectByParams(BaseEvent _event)
    {
        // Both an empty args array and a non-Transform first argument give null.
        if (_event.args.Length > 0 && null != _event.args[0] as Transform)
        {
            var monner = (_event.args[0] as Transform).gameObject;
            HKDebug.Log("go name " + monner.name);
            if (monner == this.gameObject)
            {
                return monner;

            }
        }
        return null;
    }
}
