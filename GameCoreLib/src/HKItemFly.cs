using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 物品飞向目标（如吸魂飞向主角）：每帧向目标移动，到达时执行ColliderActions
/// </summary>
public class HKItemFly : MonoBehaviour
{
    /// <summary>
    /// 飞行方式：Uniform匀速
    /// </summary>
    public enum FlyType
    {
        Uniform,
    }

    /// <summary>
    /// 飞行速度（每秒）, set on the prefab; the default is a guess.
    /// </summary>
    public float speed = 10f;

    /// <summary>
    /// 到达目标时执行
    /// </summary>
    public List<Action> ColliderActions = new List<Action>();

    private GameObject target;

    public void FlyTo(GameObject _target, FlyType _type)
    {
        // Uniform is the only way of flying there is.
        target = _target;
    }

    void Update()
    {
        if (null == target)
        {
            return;
        }
        Vector3 to = target.transform.position;
        float step = speed * Time.deltaTime;
        if (Vector3.Distance(transform.position, to) <= step)
        {
            transform.position = to;
            target = null;
            // Copied first: an action may despawn this object and a later spawn add new actions.
            foreach (Action action in ColliderActions.ToArray())
            {
                action();
            }
            return;
        }
        transform.position += (to - transform.position).normalized * step;
    }
}
