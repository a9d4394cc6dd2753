using UnityEngine;

/// <summary>
/// 场景里一个可拾取的 buff 触发物（如血腥之地的神符）：buff 数据、位置、存在时间。
/// </summary>
public class BuffTriggerEffect : MonoBehaviour
{
    /// <summary>
    /// buff 数据
    /// </summary>
    public object buffData;

    /// <summary>
    /// 所在位置
    /// </summary>
    public Vector3 position;

    /// <summary>
    /// 存在时间（秒），不大于 0 时一直存在
    /// </summary>
    public float liveTime;

    public virtual void Init(object _buffData, Vector3 _position, float _liveTime)
    {
        buffData = _buffData;
        position = _position;
        liveTime = _liveTime;
        transform.position = _position;
    }
}
