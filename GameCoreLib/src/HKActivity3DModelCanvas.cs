using UnityEngine;

/// <summary>
/// 活动窗口里的3D模型展示层。safeLock为true时（模型刚打开的短暂时间内）窗口不能被点关
/// </summary>
public class HKActivity3DModelCanvas : MonoBehaviour
{
    /// <summary>
    /// 为true时不允许关闭所在窗口
    /// </summary>
    [HideInInspector]
    public bool safeLock;

    /// <summary>
    /// 模型
    /// </summary>
    public HKUICommond3DModelShow modelShow;

    /// <summary>
    /// 所在窗口关闭：清掉模型，解锁
    /// </summary>
    public void OnClose()
    {
        safeLock = false;
        if (null != modelShow)
        {
            modelShow.ClearModel();
        }
    }
}
