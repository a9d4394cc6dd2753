using UnityEngine;

/// <summary>
/// Values start at 1; the type picks the text and whether Cancel is shown.
/// </summary>
public class HKUIReconnectDialogDefine
{
    /// <summary>
    /// 重连弹窗的类型
    /// </summary>
    public enum ReconnectDialogType
    {
        /// <summary>
        /// 网络断开：重联 和 关闭 提示
        /// </summary>
        wangluoduankai = 1,
        /// <summary>
        /// 连接失败：确定 提示
        /// </summary>
        lianjieshibai = 2,
    }
}
