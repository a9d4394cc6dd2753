using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 星空畅游(StarSwimming)的数据，由100881/100882返回填入
/// </summary>
public class StarSwimmingWindowData
{
    /// <summary>
    /// 剩余次数
    /// </summary>
    public int ResidueDegree;
    /// <summary>
    /// 是否有星星
    /// </summary>
    public bool HasStar;
    /// <summary>
    /// 继续扣次数
    /// </summary>
    public int GoOnCount;
    /// <summary>
    /// 是否继续扣次数
    /// </summary>
    public int IsGoOn;
    /// <summary>
    /// 剩余的星星数
    /// </summary>
    public int StarCount;
    /// <summary>
    /// 每颗星星的位置
    /// </summary>
    public List<Vector3> StarInfoList = new List<Vector3>();

    /// <summary>
    /// 最近一次收到的是领奖返回(true)还是数据返回(false)
    /// </summary>
    public bool IsAward { get; private set; }

    /// <summary>
    /// 一次返回的数据已填完；_isAward为true是领奖返回
    /// </summary>
    public void ShutData(bool _isAward)
    {
        IsAward = _isAward;
    }
}
