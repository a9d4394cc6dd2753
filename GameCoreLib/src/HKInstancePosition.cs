using UnityEngine;

/// <summary>
/// 副本（或宝箱）在章节地图上的位置：副本id、章节id、地图坐标（z 为 0）。
/// </summary>
public class HKInstancePosition
{
    /// <summary>
    /// 副本id（宝箱为 宝箱id + HKInstancePositionManager.m_addBaoXiangId）
    /// </summary>
    public int instance_id;

    /// <summary>
    /// 章节id
    /// </summary>
    public int Chapter_id;

    /// <summary>
    /// 地图上的坐标
    /// </summary>
    public Vector3 InstancePos;
}
