using UnityEngine;

/// <summary>
/// Marks a GameObject with the id of the pool it belongs to.
/// </summary>
public class HKPoolTag : MonoBehaviour
{
    /// <summary>
    /// 对象池的ID
    /// </summary>
    public int poolId;
}
