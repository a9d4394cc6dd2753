using UnityEngine;

/// <summary>
/// Ties this object's life to a target's. While the target exists the "alive" action is applied
/// (or, with SetActiveWithTarget(true), this object is shown and hidden with the target); once
/// the target is destroyed, the "dead" action. An action is 1 = show this object, 0 = hide it,
/// -1 = destroy it. (The meaning of the numbers is a guess from the one caller, which passes 1
/// and -1 so that a button lives as long as its window.) The check runs while this object is
/// active; whoever shows it again sets it active itself.
/// </summary>
public class HKLifeWithTarget : MonoBehaviour
{
    private Transform target;
    private int aliveAction = 1;
    private int deadAction = -1;
    private bool activeWithTarget;
    private bool hasTarget;

    public void SetTarget(Transform _target, int _aliveAction, int _deadAction)
    {
        target = _target;
        aliveAction = _aliveAction;
        deadAction = _deadAction;
        hasTarget = true;
    }

    /// <summary>
    /// With true, this object is hidden while the target is inactive and shown while it is active.
    /// </summary>
    public void SetActiveWithTarget(bool _with)
    {
        activeWithTarget = _with;
    }

    void LateUpdate()
    {
        if (!hasTarget)
        {
            return;
        }
        if (target == null)
        {
            Apply(deadAction);
        }
        else if (activeWithTarget)
        {
            Apply(target.gameObject.activeInHierarchy ? 1 : 0);
        }
        else
        {
            Apply(aliveAction);
        }
    }

    private void Apply(int _action)
    {
        switch (_action)
        {
            case 1:
                if (!gameObject.activeSelf)
                {
                    gameObject.SetActive(true);
                }
                break;
            case 0:
                if (gameObject.activeSelf)
                {
                    gameObject.SetActive(false);
                }
                break;
            case -1:
                hasTarget = false;
                Destroy(gameObject);
                break;
        }
    }
}
