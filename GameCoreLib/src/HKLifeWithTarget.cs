/*
 * Destroys its own object once the watched transform is gone or the countdown runs out, and hides
 * it in LateUpdate while the target is inactive in the hierarchy. SetTarget must be called first.
 * Following the target's visibility also needs SetActiveWithTarget(true) and activeMode 1.
 */
using UnityEngine;

/// <summary>
/// 让一个物体与目标同生同显：目标被销毁时自己也销毁，随目标的显隐而显隐
/// </summary>
public class HKLifeWithTarget : MonoBehaviour
{
    private Transform target;
    /// <summary>
    /// 1：显隐跟随目标；其它值不跟随（推测：调用方只传 1）
    /// </summary>
    private int activeMode;
    /// <summary>
    /// 存活秒数，小于 0 时一直存活到目标消失
    /// </summary>
    private float lifeTime;
    private bool activeWithTarget;
    private bool hadTarget;

    public void SetTarget(Transform _target, int _activeMode, int _lifeTime)
    {
        target = _target;
        // Records that a target was given, so a later null is read as destroyed rather than never
        // set.
        hadTarget = _target != null;
        activeMode = _activeMode;
        lifeTime = _lifeTime;
    }

    public void SetActiveWithTarget(bool _active)
    {
        activeWithTarget = _active;
    }

    private void Update()
    {
        if (hadTarget && target == null)
        {
            Destroy(gameObject);
            return;
        }
        if (lifeTime >= 0)
        {
            lifeTime -= Time.deltaTime;
            if (lifeTime < 0)
            {
                Destroy(gameObject);
                return;
            }
        }
    }

    private void LateUpdate()
    {
        if (activeWithTarget && activeMode == 1 && target != null && !target.gameObject.activeInHierarchy)
        {
            gameObject.SetActive(false);
        }
    }
}
