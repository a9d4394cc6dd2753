using UnityEngine;

/// <summary>
/// 占星界面上的一个位置：序号和坐标。
/// </summary>
public class HKAstrologyPosition
{
    /// <summary>
    /// 位置序号
    /// </summary>
    public int index;

    /// <summary>
    /// 坐标
    /// </summary>
    public Vector3 position;
}
