using UnityEngine;

/// <summary>
/// 主相机上的雷达箭头（区域指引）：errorless 为 true 时指引正常显示
/// </summary>
public class HKRadarArrows : MonoBehaviour
{
    /// <summary>
    /// 指引已打开、可以显示箭头
    /// </summary>
    public bool errorless;
}
