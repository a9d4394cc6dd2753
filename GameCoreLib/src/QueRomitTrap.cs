using UnityEngine;

/// <summary>
/// 鹊罗密（QueRomit）活动地图上的一个机关格子：挂在格子物体上，记着所在的格子序号。
/// </summary>
public class QueRomitTrap : MonoBehaviour
{
    /// <summary>
    /// 格子序号
    /// </summary>
    public int Index;
}
