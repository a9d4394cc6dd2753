using UnityEngine;

/// <summary>
/// 镜头点选:正在寻路前往点中的目标时isSeek为true
/// </summary>
public class HKCameraRaycast : MonoBehaviour
{
    /// <summary>
    /// 正在前往点中的目标
    /// </summary>
    public static bool isSeek;

    /// <summary>
    /// 停止前往点中的目标(如英雄死亡时)
    /// </summary>
    public static void ClearSeek()
    {
        isSeek = false;
    }
}
